using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section2
{
    // EXAMPLE 3
    // Second Order Taylor Formula
    public class Example03
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example03()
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
            Double[] pt = { 1, Math.PI / 2 };
            // h is the step from pt, so the evaluation point is (1.01, pi/2 + 0.03).
            Double[] h = { 0.01, 0.03 };
            TaylorFormula tfOrder2 = new TaylorFormula(func1, pt, h);
            tfOrder2.Compute();


            result += tfOrder2.Result.ToString() + "\r\n";
            // Reference: the second-order Taylor expansion of sin(xy) at (1, pi/2). The constant
            // is 1 and the gradient there is zero. The quadratic part is -(pi^2/8)h1^2 -
            // (pi/2)h1h2 - (1/2)h2^2, and 0.6168502750680849 is pi^2/16.
            result += (1 - 2 * 0.6168502750680849 * h[0] * h[0] -
                Math.PI / 2 * h[0] * h[1] - 1.0 / 2 * h[1] * h[1]).ToString() + "\r\n";


        }

        /// <summary>
        /// The function
        /// </summary>
        /// <param name="x">Parameters</param>
        /// <returns>Value of the function at x</returns>
        private Double func(Double[] x)
        {
            return Math.Sin(x[0] * x[1]);
        }

    }
}
