/*
 * Takes two scalar products of vectors built from unit vectors: (3, 1, -2)·(1, -1, 1) = 3 - 1 - 2
 * = 0, and (2, 1, -1)·(0, -2, 3) = -2 - 3 = -5.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Vector u = 3 * UnitVector.i + UnitVector.j - 2 * UnitVector.k;
            Vector v = UnitVector.i - UnitVector.j + UnitVector.k;
            double d = u * v;
            result += d + "   ";
            double dd = (2 * UnitVector.i + UnitVector.j - UnitVector.k) * (-2 * UnitVector.j + 3 * UnitVector.k);
            result += dd + "   ";
        }
    }
}
