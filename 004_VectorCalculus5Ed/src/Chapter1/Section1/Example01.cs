/*
 * Builds position vectors for the points (1, 1, 1) and (2, -3, 4), adds them with Vector's +
 * operator and appends the components, which componentwise are 3, -2 and 5.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Point xP = new Point(3);
            xP[0] = 1; xP[1] = 1; xP[2] = 1;
            Vector u = new Vector(xP);

            Point xQ = new Point(3);
            xQ[0] = 2; xQ[1] = -3; xQ[2] = 4;
            Vector v = new Vector(xQ);

            Vector w = u + v;
            // result starts null, and += treats null as empty; each further Compute call appends
            // another copy.
            result += w[0] + "   " + w[1] + "   " + w[2] + "   ";
        }
    }
}
