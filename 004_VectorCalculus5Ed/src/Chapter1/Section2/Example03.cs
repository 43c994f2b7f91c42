using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter1.Section2
{
    // EXAMPLE 3
    // Computing the Distance Between Two Points in 3-Space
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
            Point A = new Point(3);
            A[0] = 1;
            A[1] = 0;
            A[2] = 0;


            Point B = new Point(3);
            B[0] = 0;
            B[1] = 1;
            B[2] = 0;


            Distance distance1 = new Distance();

            // Points (1,0,0) and (0,1,0) are sqrt(2) apart, about 1.414.
            result += distance1.FromPointToPoint(A, B).ToString();
        }

    }
}
