/*
 * Negates i + k and subtracts j + k, so w = (-1, 0, -1) - (0, 1, 1) = (-1, -1, -2), appended as
 * one line.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
{
    public class Example12
    {
        private string result;

        public Example12() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Vector xU = UnitVector.i + UnitVector.k;
            Vector xV = UnitVector.j + UnitVector.k;
            Vector w = -1 * xU - xV;
            result += w[0] + "   " + w[1] + "   " + w[2] + "\r\n";
        }
    }
}
