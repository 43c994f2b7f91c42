/*
 * Builds a line from the direction v = (1,−1,0) and the point A = (3,6,5), takes its point at
 * parameter t = 2, and prints that point above the hand-derived point (3+t, 6−t, 5).
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example08
    {
        private string result;


        public Example08()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Point A = new Point(3);
            A[0] = 3.0;
            A[1] = 6.0;
            A[2] = 5.0;
            Vector v = new Vector(3);
            v[0] = 1.0;
            v[1] = -1.0;
            v[2] = 0.0;

            TangentLine l = new TangentLine();
            l.Direction = v;
            // ThroughTip takes a Vector, so the point A is passed as its position vector.
            l.ThroughTip = new Vector(A);
            double t = 2;
            l.Parameter = t;
            Vector general = l.GetVectorOnLine();

            result = result + general[0] + "\t  ";
            result = result + general[1] + "\t  ";
            result = result + general[2] + "\r\n";

            // Expected with t = 2: A + t·v = (5, 4, 5).
            result = result + (3.0 + t) + "\t  ";
            result = result + (6.0 - t) + "\t  ";
            result = result + 5.0 + "\r\n";
        }
    }
}
