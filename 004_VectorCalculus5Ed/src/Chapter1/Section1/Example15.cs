/*
 * Builds a Line through p = (−1,1,0) and q = (0,0,1) and asks it for the vector at parameter 2. A
 * hand-evaluated point on the same line is printed underneath for comparison.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example15
    {
        string result;

        public string Result
        {
            get
            {
                return result;
            }
        }

        public void Compute()
        {
            Point p = new Point(3);
            p[0] = -1;
            p[1] = 1;
            p[2] = 0;

            Point q = new Point(3);
            q[0] = 0;
            q[1] = 0;
            q[2] = 1;

            double parameter = 2;
            Line line = new Line(p, q);
            line.Parameter = parameter;

            Vector v = line.GetVectorOnLine();
            result += v[0].ToString() + "   " + v[1].ToString() + "   " + v[2].ToString() + "\r\n";
            // These three lines evaluate p + t(q − p) with q − p = (1, −1, 1), giving (1, −1, 2)
            // at t = 2. They must be kept in step with parameter, p and q if any of them change.
            double lineX = -1 + parameter;
            double lineY = 1 - parameter;
            double lineZ = parameter;
            result += lineX.ToString() + "   " + lineY.ToString() + "   " + lineZ.ToString() + "\r\n";
        }
    }
}
