/*
 * Wraps the 2×2 array {{1, 2}, {3, 4}} in a square matrix through the MatrixSquare alias and
 * appends its determinant, 1·4 - 2·3 = -2.
 */
using Science.Mathematics.VectorCalculus;
using MatrixSquare = Science.Mathematics.LinearAlgebra.SquareMatrix;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            double[,] aElement = { { 1, 2 }, { 3, 4 } };
            MatrixSquare a = new MatrixSquare(aElement);
            result += a.Determinant + "   ";
        }
    }
}
