/*
 * Builds a plane from three points, sets its two parameters to 3 and 7, and appends the resulting
 * point vector's components to result as one line.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example11
    {
        private string result;


        public Example11()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Point A = new Point(3);
            Point B = new Point(3);
            Point C = new Point(3);

            A[0] = 1.0;
            A[1] = 1.0;
            A[2] = 1.0;

            B[0] = 2.0;
            B[1] = 0.0;
            B[2] = 0.0;

            C[0] = 1.0;
            C[1] = 1.0;
            C[2] = 0.0;

            // The points go in as A, C, B rather than alphabetically; keep this order when
            // changing the example.
            Plane p = new Plane(A, C, B);

            // GetVectorOnPlane takes no arguments, so both parameters must be set before it is
            // called.
            p.Parameter1 = 3;
            p.Parameter2 = 7;
            Vector general = p.GetVectorOnPlane();

            result = result + general[0] + "   " + general[1] + "   " + general[2] + "\r\n";
        }
    }
}
