/*
 * Estimates a mixed second partial derivative of f at (1, 0.5, 2) with IteratedPartialDerivative
 * and prints it above the exact value.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section1
{
    public class Example03
    {
        string result;
        public string Result
        {
            get
            {
                return result;
            }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> func =
                                new Function.ToLastType<double[], double>(f);

            double[] y = new double[3] { 1.0, 0.5, 2.0 };
            IteratedPartialDerivative partialD = new IteratedPartialDerivative(func, y);

            // The indices are zero-based, so 2 and 0 select x[2] and x[0]. For f = e^(x0·x1) +
            // x2·cos x0 the mixed partial is −sin x0, so the reference is −sin 1 ≈ −0.841.
            partialD.WithRespectToFirst = 2;
            partialD.WithRespectToSecond = 0;

            partialD.Compute();
            result += partialD.Result.ToString() + "\r\n";

            result += (-Math.Sin(y[0])).ToString() + "\r\n";
        }

        private double f(double[] x)
        {
            return Math.Exp(x[0] * x[1]) + x[2] * Math.Cos(x[0]);
        }
    }
}
