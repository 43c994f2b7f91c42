using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    // EXAMPLE 14
    // EQUATION OF A LINE IN 3-SPACE
    public class Example14
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example14()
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
            A[0] = 2; A[1] = 1; A[2] = -3;

            Point B = new Point(3);
            B[0] = 6; B[1] = -1; B[2] = -5;

            Line l = new Line(A, B);
            // The line is evaluated at t = 2. With direction B - A = (4, -2, -2), A + 2(B - A)
            // gives (10, -3, -7).
            l.Parameter = 2;

            Vector pl = l.GetVectorOnLine();
            result += pl[0].ToString() + "   " + pl[1].ToString() + "   " +
               pl[2].ToString() + "\r\n";


            // These hand-computed values are the expected point, printed for comparison with the
            // line above.
            Double x = 10;
            Double y = -3;
            Double z = -7;

            result += x.ToString() + "   " + y.ToString() + "   " +
               z.ToString() + "\r\n";
        }

    }
}
