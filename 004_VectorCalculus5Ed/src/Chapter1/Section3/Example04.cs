using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    // EXAMPLE 4
    // Cross Product of Two Vectors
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
            Vector a = 3 * UnitVector.i - UnitVector.j + UnitVector.k;
            Vector b = UnitVector.i + 2 * UnitVector.j - UnitVector.k;
            // The % operator is the cross product. Here a x b = (-1, 4, 7).
            Vector crossP = a % b;


            result += crossP[0].ToString() + "   " + crossP[1].ToString() + "   " +
                crossP[2].ToString() + "\r\n";
        }
    }
}
