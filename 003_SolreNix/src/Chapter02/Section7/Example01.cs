/*
 * Appends the inverse and then the transpose of a 2×2 lower triangular matrix to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section7
{
   public class Example01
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

         // For A = [[1, 0], [6, 1]] the inverse is [[1, 0], [−6, 1]] and the transpose is [[1, 6],
         // [0, 1]]. The integer literals convert implicitly to Double.
         a = new Double[ 2, 2 ];
         a[ 0, 0 ] = 1;
         a[ 0, 1 ] = 0;
         a[ 1, 0 ] = 6;
         a[ 1, 1 ] = 1;
         a2 = new Matrix( a );
         inverse = a2.Inverse;
         result += inverse;
         transpose = a2.Transpose;
         result += transpose;
      }
   }
}
