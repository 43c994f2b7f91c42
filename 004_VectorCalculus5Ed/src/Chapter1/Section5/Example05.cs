/*
 * Multiplies a 2×3 matrix by a 3×3 matrix from the linear-algebra library and appends the 2×3
 * product to the result text. The product is written as two lines of three space-separated values.
 */
using System;

using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example05
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example05()
        {

        }
        #endregion

        #region Public Property
        public String Result
        {
            get { return result; }
        }
        #endregion

        #region Method(s)
        public void Compute()
        {
            #region Matrix Multiplication
            // A is filled from a two-dimensional array literal of two rows of three, while B is
            // sized first and then set entry by entry.
            Matrix A = new Matrix(new Double[,]{{2, 0, 1}, {1, 1, 2}});
            Matrix B = new Matrix(3, 3);
            B[0, 0] = 1; B[0, 1] = 0; B[0, 2] = 2;
            B[1, 0] = 0; B[1, 1] = 2; B[1, 2] = 1;
            B[2, 0] = 1; B[2, 1] = 1; B[2, 2] = 1;
            // The inner sizes agree (3 and 3), so the product is 2×3; worked by hand, row 0 is 3,
            // 1, 5 and row 1 is 3, 4, 5.
            Matrix C = A * B;
            result += C[0, 0].ToString() + "   "
                + C[0, 1].ToString() + "   "
                + C[0,2].ToString() + "\r\n";
            result += C[1, 0].ToString() + "   "
                + C[1, 1].ToString() + "   "
                + C[1, 2].ToString() + "\r\n";
            #endregion
        }
        #endregion
    }
}
