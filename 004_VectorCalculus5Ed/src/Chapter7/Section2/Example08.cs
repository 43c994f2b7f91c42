/*
 * Computes a LineIntegral of the field f along the Path (t, t², t³), running from ParameterFrom 10
 * down to ParameterTo -5. It appends the result above the exact value.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example08
    {
        string result;

        public Example08()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double, double[]> f = func;
            Path c = new Path(f);

            c.ParameterFrom = 10;
            c.ParameterTo = -5;
            ToLastType<double[], double[]> vectorField = this.f;
            VectorField fv = new VectorField(vectorField);
            LineIntegral li = new LineIntegral(fv, c);

            li.Compute();
            result += li.Result.ToString() + "\r\n";
            // f is the gradient of xyz, so the integral equals xyz at the end minus xyz at the
            // start. That is t⁶ = 15625 at t = -5 minus 1,000,000 at t = 10, giving -984375.
            double d = -984375;
            result += d.ToString() + "\r\n";
        }
        
        private double[] func(double t)
        {
            double[] f = new double[3];

            f[0] = t;
            f[1] = t * t;
            f[2] = t * t * t;
            return f;
        }

        private double[] f(double[] x)
        {
            double[] y = new double[3];

            y[0] = x[1] * x[2];
            y[1] = x[0] * x[2];
            y[2] = x[0] * x[1];
            return y;
        }
    }
}
