/*
 * Computes a Laplacian of ff at (1, 2, 3), then overwrites the same array p in place with (2, 4,
 * 5) and calls Compute again, appending both results.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;
using System;

namespace VectorCalculus5Ed.Chapter4.Section4
{
    public class Example14
    {
        string result;

        public Example14()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double> f = ff;
            double[] p = new double[] {1,2,3};
            Laplacian l = new Laplacian(f, p);

            l.Compute();
            result += l.Result.ToString() + "\r\n";
            p[0] = 2;
            p[1] = 4;
            p[2] = 5;
            l.Compute();
            result += l.Result.ToString() + "\r\n";
        }

        /// <summary>
        /// 1/r is harmonic away from the origin, so the exact Laplacian is 0 at both points; at (0,
        /// 0, 0) this line divides by zero.
        /// </summary>
        private double ff(double[] x)
        {
            return 1 / Math.Sqrt(x[0] * x[0] + x[1] * x[1] + x[2] * x[2]);
        }
    }
}
