/*
 * Builds a plane from the point (1,0,0) and the vector i+j+k, reads its second direction vector,
 * and appends that vector's three components to result as one space-separated line.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example10
    {
        private string result;


        public Example10()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Vector v = UnitVector.i + UnitVector.j + UnitVector.k;

            Point p1 = new Point(3);
            p1[0] = 1.0;
            p1[1] = 0.0;
            p1[2] = 0.0;

            Plane p = new Plane(p1, v);
            Vector general = p.Direction2;

            // A null result concatenates as empty, so the first call yields just this line.
            result = result + general[0] + "   " + general[1] + "   " + general[2] + "\r\n";
        }
    }
}
