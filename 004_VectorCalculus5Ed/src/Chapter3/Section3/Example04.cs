using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section3
{
    // EXAMPLE 4
    // Hessian Matrix
    public class Example04
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example04()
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
            // There is nothing to compute here; Result is only the fixed text below.
            result += "Read the textbook.";
        }
    }
}
