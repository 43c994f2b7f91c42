/*
 * Multiplies two 3×3 matrices in both orders and appends AB, a blank line, then BA, row by row, so
 * that the two products can be compared.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example04
    {
        private string result;

        public Example04() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Matrix xA = new Matrix(3, 3);
            xA[0, 0] = 1; xA[0, 1] = 0; xA[0, 2] = 3;
            xA[1, 0] = 2; xA[1, 1] = 1; xA[1, 2] = 0;
            xA[2, 0] = 1; xA[2, 1] = 0; xA[2, 2] = 0;

            Matrix xB = new Matrix(3, 3);
            xB[0, 0] = 0; xB[0, 1] = 1; xB[0, 2] = 0;
            xB[1, 0] = 1; xB[1, 1] = 0; xB[1, 2] = 0;
            xB[2, 0] = 0; xB[2, 1] = 1; xB[2, 2] = 1;

            // Row i of A against the columns of B gives AB the rows (0, 4, 3), (1, 2, 0) and (0,
            // 1, 0).
            Matrix xAB = xA * xB;

            result += xAB[0, 0] + "   " + xAB[0, 1] + "   " + xAB[0, 2] + "\r\n";
            result += xAB[1, 0] + "   " + xAB[1, 1] + "   " + xAB[1, 2] + "\r\n";
            result += xAB[2, 0] + "   " + xAB[2, 1] + "   " + xAB[2, 2] + "\r\n";

            result += "\r\n";

            // B picks A's second row, then its first, then the sum of its second and third rows,
            // so BA has the rows (2, 1, 0), (1, 0, 3) and (3, 1, 0), unlike AB.
            Matrix xBA = xB * xA;

            result += xBA[0, 0] + "   " + xBA[0, 1] + "   " + xBA[0, 2] + "\r\n";
            result += xBA[1, 0] + "   " + xBA[1, 1] + "   " + xBA[1, 2] + "\r\n";
            result += xBA[2, 0] + "   " + xBA[2, 1] + "   " + xBA[2, 2] + "\r\n";
        }
    }
}
