using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter5.Section5
{
    // EXAMPLE 5
    public class Example05
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example05()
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
            ToLastType<Double[], Double> func1 =
                new ToLastType<Double[], Double>(func);

            Double[] lowerBounds = { 0, 0, 0 };
            // The box bounds come from z <= 2 and x^2 + y^2 <= z, which give |x|, |y| <= sqrt(2).
            // The lower bounds of 0 keep only the first-quadrant part.
            Double[] upperBounds = { Math.Sqrt(2), Math.Sqrt(2), 2 };

            IntegrationMultiD igt =
                new IntegrationMultiD(func1, lowerBounds, upperBounds);
            igt.Compute();
            result += igt.BestEstimation.ToString() + "\r\n";


            // The second pass uses ten million calls and is expected to move the estimate toward
            // the exact value. It is much slower than the first pass.
            igt.NumberOfCall = 10000000;
            igt.Compute();
            result += igt.BestEstimation.ToString() + "\r\n";

            // This is the exact value 8sqrt(2)/15, about 0.754.
            Double res = 8 * Math.Sqrt(2) / 15;
            result += res.ToString() + "\r\n";
        }

        /// <summary>
        /// The integrand
        /// </summary>
        /// <param name="x">Parameter</param>
        /// <returns>Value of the integrand at x</returns>
        private Double func(Double[] x)
        {
            // The integrand is zero outside the paraboloid region z >= x^2 + y^2, so integrating
            // over the box gives the integral over that region.
            if (x[2] - x[0] * x[0] - x[1] * x[1] >= 0)
                return x[0];
            return 0;
        }
    }
}
