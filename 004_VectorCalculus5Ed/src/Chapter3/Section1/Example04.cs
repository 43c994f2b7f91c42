/*
 * Computes both orders of the mixed second partial of f at (1, 0.5) on one
 * IteratedPartialDerivative. Each result is printed above the exact value so their agreement can
 * be checked.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section1
{
    public class Example04
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> func =
                    new Function.ToLastType<double[], double>(f);

            double[] y = new double[2] { 1.0, 0.5 };

            IteratedPartialDerivative partialD = new IteratedPartialDerivative(func, y);

            partialD.WithRespectToFirst = 0;
            partialD.WithRespectToSecond = 1;

            partialD.Compute();

            result += partialD.Result.ToString() + "\r\n";

            // The same object is reused: the indices are swapped before Compute is called again,
            // and only then is Result read.
            partialD.WithRespectToFirst = 1;
            partialD.WithRespectToSecond = 0;

            partialD.Compute();

            result += partialD.Result.ToString() + "\r\n";

            // ∂f/∂x0 = e^x1 + 2·x0·x1, and its derivative in x1 is e^x1 + 2·x0. At this point that
            // is e^0.5 + 2 ≈ 3.649.
            result += (Math.Exp(y[1]) + 2 * y[0]).ToString() + "\r\n";
        }

        private double f(double[] x)
        {
            return x[0] * Math.Exp(x[1]) + x[1] * x[0] * x[0];
        }
    }
}
