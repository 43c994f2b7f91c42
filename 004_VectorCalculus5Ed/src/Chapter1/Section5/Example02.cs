/*
 * Adds two 2×3 matrices and appends the sum to result row by row, with entries separated by three
 * spaces.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example02
    {
        private string result;


        public Example02()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Matrix A = new Matrix(2, 3);

            A[0, 0] = 2.0;
            A[0, 1] = 1.0;
            A[0, 2] = 0.0;

            A[1, 0] = 3.0;
            A[1, 1] = 4.0;
            A[1, 2] = 1.0;

            Matrix B = new Matrix(2, 3);

            B[0, 0] = -1.0;
            B[0, 1] = 1.0;
            B[0, 2] = 3.0;

            B[1, 0] = 0.0;
            B[1, 1] = 0.0;
            B[1, 2] = 7.0;

            // Expected sum: first row (2−1, 1+1, 0+3) = (1, 2, 3), second row (3+0, 4+0, 1+7) =
            // (3, 4, 8).
            Matrix C = A + B;

            result = result + C[0, 0] + "   " + C[0, 1] + "   " + C[0, 2] + "\r\n";
            result = result + C[1, 0] + "   " + C[1, 1] + "   " + C[1, 2] + "\r\n";
        }
    }
}
