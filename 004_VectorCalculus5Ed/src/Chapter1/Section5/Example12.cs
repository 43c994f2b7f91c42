/*
 * Multiplies three 2×2 matrices and appends the product to result row by row, with entries
 * separated by three spaces.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example12
    {
        private string result;


        public Example12()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Matrix A = new Matrix(2, 2);
            Matrix B = new Matrix(2, 2);
            Matrix C = new Matrix(2, 2);

            A[0, 0] = 2.0;
            A[0, 1] = 0.0;
            A[1, 0] = 0.0;
            A[1, 1] = 1.0;

            B[0, 0] = 1.0;
            B[0, 1] = 1.0;
            B[1, 0] = 1.0;
            B[1, 1] = 1.0;

            C[0, 0] = 0.0;
            C[0, 1] = -1.0;
            C[1, 0] = 1.0;
            C[1, 1] = 1.0;

            // C# applies * left to right, so this is (A·B)·C: A·B = [[2,2],[1,1]], and multiplying
            // by C gives [[2,0],[1,0]].
            Matrix D = A * B * C;

            result = result + D[0, 0] + "   " + D[0, 1] + "\r\n";
            result = result + D[1, 0] + "   " + D[1, 1] + "\r\n";
        }
    }
}
