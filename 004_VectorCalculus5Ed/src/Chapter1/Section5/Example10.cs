/*
 * Fills two fixed 3×3 matrices, adds their determinants (each weighted by 1), and appends the sum
 * as one text line to the string that Result returns. Result stays null until Compute has run.
 */
using MatrixSquare = Science.Mathematics.LinearAlgebra.SquareMatrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    /// <summary>
    /// Example 10 Determinant   |   Chapter 1.5    |   Page 38-39.
    /// </summary>
    public class Example10
    {
        private string result;
        public Example10()
        { }
        public string Result { get { return result; } }
        public void Compute()
        {
            MatrixSquare a = new MatrixSquare(3);
            a[0, 0] = 1;
            a[0, 1] = 1;
            a[0, 2] = 1;
            a[1, 0] = 1;
            a[1, 1] = 0;
            a[1, 2] = 1;
            a[2, 0] = 1;
            a[2, 1] = 0;
            a[2, 2] = 2;

            MatrixSquare b = new MatrixSquare(3);
            b[0, 0] = 1;
            b[0, 1] = 1;
            b[0, 2] = 1;
            b[1, 0] = 2;
            b[1, 1] = 1;
            b[1, 2] = 1;
            b[2, 0] = 1;
            b[2, 1] = 1;
            b[2, 2] = 2;

            // By cofactor expansion along the first row, det a = 0 − 1 + 0 = −1 and det b = 1 − 3
            // + 1 = −1, so the line holds −2.
            double determine = 1 * a.Determinant + 1 * b.Determinant;

            result += determine.ToString() + "\r\n";
        }
    }
}
