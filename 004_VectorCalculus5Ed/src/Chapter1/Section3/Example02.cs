/*
 * Appends the determinant of the rows (1, 2, 3), (4, 5, 6) and (7, 8, 9), which are evenly spaced,
 * so the exact value is 0 and any nonzero output is rounding.
 */
using Science.Mathematics.VectorCalculus;
using MatrixSquare = Science.Mathematics.LinearAlgebra.SquareMatrix;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example02
    {
        private string result;

        public Example02() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            double[,] aElement = { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 } };
            MatrixSquare a = new MatrixSquare(aElement);
            result += a.Determinant + "   ";
        }
    }
}
