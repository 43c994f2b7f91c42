/*
 * Adds one sixtieth of (10, 6, 1) to (1, 2, 3) and appends the components, about 1.1667, 2.1 and
 * 3.0167.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
{
    public class Example11
    {
        private string result;

        public Example11() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Vector v1 = 10 * UnitVector.i + 6 * UnitVector.j + UnitVector.k;
            Vector v2 = 1 * UnitVector.i + 2 * UnitVector.j + 3 * UnitVector.k;
            // 1.0 / 60.0 forces floating division, whereas integer 1 / 60 would be 0.
            Vector v = v2 + (1.0 / 60.0 * v1);
            result += v[0] + "   " +  v[1] + "   " +v[2] + "\r\n";
        }
    }
}
