using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    // EXAMPLE 3
    // Linear Combination of a Pair of Vectors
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
            Vector a = new Vector(2);
            a[0] = 1; a[1] = 2;

            Vector b = new Vector(2);
            b[0] = 0; b[1] = 2;


            // The cast picks the Double-times-Vector operator. 2*(1,2) + (0,2) = (2, 6).
            Vector x = ((Double)2) * a + b;


            result += x[0].ToString() + "   " + x[1].ToString();
        }

    }
}
