/*
 * Multiplies a 2x1 matrix by the product of a 1x2 and a 2x1 matrix and appends the two entries of
 * the resulting 2x1 matrix to result, separated by spaces.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example11
    {
        private string result;
        public Example11()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            Matrix aMatrix = new Matrix(2, 1);
            aMatrix[0, 0] = 3; aMatrix[1, 0] = 5;

            Matrix m1xk1Matrix = new Matrix(1, 2);
            m1xk1Matrix[0, 0] = 1; m1xk1Matrix[0, 1] = 1;

            Matrix kxn2Matrix = new Matrix(2, 1);
            kxn2Matrix[0, 0] = 1; kxn2Matrix[1, 0] = 2;

            // With ordinary matrix products the inner 1x1 factor is 1*1 + 1*2 = 3, so the appended
            // entries are 9 and 15.
            Matrix cMatrix = aMatrix * (m1xk1Matrix * kxn2Matrix);
            this.result += cMatrix[0, 0].ToString() + "   " 
                         + cMatrix[1, 0].ToString() + "\r\n";
        }
    }
}
