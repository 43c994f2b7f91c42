/*
 * Fills a 3×3 matrix through the Matrix alias, scales it by 3 with the scalar on the left and
 * appends the result row by row.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example03
    {
        private string result;

        public Example03() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Matrix xA = new Matrix(3, 3);
            xA[0, 0] = 1; xA[0, 1] = -1; xA[0, 2] = 2;
            xA[1, 0] = 0; xA[1, 1] = 1; xA[1, 2] = 5;
            xA[2, 0] = 1; xA[2, 1] = 0; xA[2, 2] = 3;

            // Each entry triples, giving the rows (3, -3, 6), (0, 3, 15) and (3, 0, 9).
            Matrix xAA = 3 * xA;

            result += xAA[0, 0] + "   " + xAA[0, 1] + "   " + xAA[0, 2] + "\r\n";
            result += xAA[1, 0] + "   " + xAA[1, 1] + "   " + xAA[1, 2] + "\r\n";
            result += xAA[2, 0] + "   " + xAA[2, 1] + "   " + xAA[2, 2] + "\r\n";
        }
    }
}
