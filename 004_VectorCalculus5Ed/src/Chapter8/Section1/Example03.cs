/*
 * Checks Green's theorem for P = x·y² and Q = x + y on the region between y = x² and y = x for x
 * in [0,1]. Compute appends GreenTheorem's two side estimates, the right side's standard deviation
 * and the exact value.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section1
{
    public class Example03
    {
        private string result;
        public Example03()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double[], double[]>(func);
            var surface = new Surface(f);
            surface.Parameter1StartValue = 0;
            surface.Parameter1EndValue = 1;
            surface.Parameter2StartValue = 0;
            surface.Parameter2EndValue = 1;
            
            var g = new Function.ToLastType<double, double[]>(gunc);
            var path = new Path(g);
            path.ParameterFrom = 0;
            path.ParameterTo = 2;
            var P = new Function.ToLastType<double[], double>(pf);
            var Q = new Function.ToLastType<double[], double>(qf);

            GreenTheorem greenTheorem = new GreenTheorem(path, P, Q, surface);

            greenTheorem.Compute();
            
            this.result += greenTheorem.LeftHandSideBestEstimation.ToString() + "\r\n";
            this.result += greenTheorem.RightHandSideBestEstimation.ToString() + "\r\n";
            this.result += greenTheorem.RightHandSideStandardDeviation.ToString() + "\r\n";

            // Dividing by 12.0 keeps the division in floating point. The exact value is the
            // integral of ∂Q/∂x − ∂P/∂y = 1 − 2xy over the region: 1/6 − 1/12 = 1/12 ≈ 0.0833.
            double expect = 1 * 1 / 12.0;
            this.result += expect.ToString() + "\r\n";
        }
        /// <summary>
        /// For x = u[0], u[1] = 0 gives y = x² and u[1] = 1 gives y = x, so the unit square maps
        /// onto the region between the two curves.
        /// </summary>
        private double[] func(double[] u)
        {
            double[] v = new double[3];
            v[0] = u[0];
            v[1] = u[1] * (u[0] - u[0] * u[0]) + u[0] * u[0];
            v[2] = 0;
            return v;
        }
        /// <summary>
        /// For t in [0,1) the point runs along y = x² from (0,0) to (1,1). For t in [1,2] it
        /// returns along y = x. Both branches meet at (1,1), so the loop closes and is traversed
        /// counterclockwise.
        /// </summary>
        private double[] gunc(double t)
        {
            double[] v = new double[3];
            if (t < 1)
            {
                v[0] = t;
                v[1] = t * t;
            }
            else
            {
                v[0] = 2 - t;
                v[1] = 2 - t;
            }
            v[2] = 0;
            return v;
        }
        private double pf(double[] x)
        {
            return x[0] * x[1] * x[1];
        }
        private double qf(double[] x)
        {
            return x[0] + x[1];
        }
    }
}
