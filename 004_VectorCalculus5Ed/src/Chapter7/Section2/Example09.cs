/*
 * Computes a LineIntegral of the field f along the Path func for t from 0 to 1, and appends the
 * result above the exact value.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;
using System;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example09
    {
        string result;

        public Example09()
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

            c.ParameterFrom = 0;
            c.ParameterTo = 1;
            ToLastType<double[], double[]> vectorField = this.f;
            VectorField fv = new VectorField(vectorField);
            LineIntegral li = new LineIntegral(fv, c);

            li.Compute();
            result += li.Result.ToString() + "\r\n";
            // f is the gradient of xy. The path runs from (0, 0) at t = 0 to (1/4, 1) at t = 1, so
            // the exact integral is 1/4 · 1 - 0 = 0.25.
            double d = 0.25;
            result += d.ToString() + "\r\n";
        }

        private double[] func(double t)
        {
            double[] f = new double[2];

            f[0] = t * t * t * t / 4;
            f[1] = Math.Pow(Math.Sin(t * Math.PI/2), 3);
            return f;
        }

        private double[] f(double[] x)
        {
            double[] y = new double[2];

            y[0] = x[1];
            y[1] = x[0];
            return y;
        }
    }
}
