using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section1
{
    // EXAMPLE 2
    // Iterated Partial Derivatives
    public class Example02
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example02()
        {
        }

        /// <summary>
        /// Retrieves the computed result
        /// </summary>
        public String Result
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// Computes
        /// </summary>
        public void Compute()
        {
            ToLastType<Double[], Double> func1 = new ToLastType<Double[], double>(func);
            Double[] pt = { 1, 0.5 };
            IteratedPartialDerivative itpartial = new IteratedPartialDerivative(func1, pt);
            // The indices are 0-based, so 1 and 1 mean the second derivative with respect to y
            // twice.
            itpartial.WithRespectToFirst = 1;
            itpartial.WithRespectToSecond = 1;
            itpartial.Compute();


            result += itpartial.Result.ToString() + "\r\n";
            // The exact value d2f/dy2 = 2 sin x cos 2y, since f = sin x * sin^2 y.
            result += (2 * Math.Sin(pt[0]) * Math.Cos(2 * pt[1])).ToString() + "\r\n";


            // These indices select the mixed derivative d2f/dxdy, taken first with respect to x.
            itpartial.WithRespectToFirst = 0;
            itpartial.WithRespectToSecond = 1;
            itpartial.Compute();


            result += itpartial.Result.ToString() + "\r\n";
            // The exact mixed derivative is cos x * sin 2y.
            result += (Math.Cos(pt[0]) * Math.Sin(2 * pt[1])).ToString() + "\r\n";
        }

        /// <summary>
        /// The function
        /// </summary>
        /// <param name="x">Parameters</param>
        /// <returns>Value of the function at x</returns>
        private Double func(Double[] x)
        {
            return Math.Sin(x[0]) * Math.Sin(x[1]) * Math.Sin(x[1]);
        }

    }
}
