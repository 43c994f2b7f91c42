/*
 * Appends the inverse and then the transpose of a symmetric 2×2 matrix to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section7
{
   public class Example02
   {
      #region Declarations

      private String result;

      #endregion

      #region Constructors

      #endregion

      #region Properties

      public String
         Result
      {
         get
         {
            return result;
         }
      }

      #endregion

      public void
         Compute()
      {
         Double[,] a;
         Matrix a2;
         Matrix inverse;
         Matrix transpose;

         // A = [[1, 2], [2, 5]] has determinant 5 − 4 = 1, so A⁻¹ = [[5, −2], [−2, 1]]. Because A
         // is symmetric, its transpose prints as A itself.
         a = new Double[ 2, 2 ];
         a[ 0, 0 ] = 1;
         a[ 0, 1 ] = 2;
         a[ 1, 0 ] = 2;
         a[ 1, 1 ] = 5;
         a2 = new Matrix( a );
         inverse = a2.Inverse;
         result += inverse;
         transpose = a2.Transpose;
         result += transpose;
      }
   }
}
