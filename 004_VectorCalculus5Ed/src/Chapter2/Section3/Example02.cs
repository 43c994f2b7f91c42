/*
 * Builds one PartialDerivative of func = cos(xy) + x cos y at (1, 6) and computes it for index 0
 * and then index 1 on the same object. Each Result is appended, followed by the exact partial
 * derivatives evaluated at the same point.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;
using System;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    public class Example02
    {
        string result;

        public Example02()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> fu = func;
            double[] f = new double[2];
            PartialDerivative pd;

            f[0] = 1;
            f[1] = 6;
            pd = new PartialDerivative(fu, f);
            pd.WithRespectTo = 0;
            pd.Compute();
            result += pd.Result.ToString() + "\r\n";
            pd.WithRespectTo = 1;
            pd.Compute();
            result += pd.Result.ToString() + "\r\n";
            // The exact ∂/∂x is -y sin(xy) + cos y and the exact ∂/∂y is -x sin(xy) - x sin y; at
            // (1, 6) these are -6 sin 6 + cos 6 and -2 sin 6.
            result += (-f[1] * Math.Sin(f[0] * f[1]) + Math.Cos(f[1])).ToString() + "\r\n";
            result += (-f[0] * Math.Sin(f[0] * f[1]) - f[0] * Math.Sin(f[1])).ToString() + "\r\n";
        }

        private double func(double[] x)
        {
            return Math.Cos(x[0] * x[1]) + x[0] * Math.Cos(x[1]);
        }
    }
}
