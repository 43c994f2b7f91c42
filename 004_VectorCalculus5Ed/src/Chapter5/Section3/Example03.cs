using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter5.Section3
{
    // EXAMPLE 3
    // CHANGE OF ORDER OF INTEGRATION IN A ITERATED INTEGRAL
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
            // There is nothing to compute here; Result is only the fixed text below.
            result += "Read the textbook.";
        }
    }
}
