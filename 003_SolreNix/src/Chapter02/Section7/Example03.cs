/*
 * Multiplies a 1×2 row matrix by its transpose on each side and appends both products to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section7
{
   public class Example03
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
         Matrix ata;
         Matrix aat;

         a = new Double[ 1, 2 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 2.0;
         a2 = new Matrix( a );
         // With A = [1, 2], AᵀA is the 2×2 [[1, 2], [2, 4]], while AAᵀ is the 1×1 [5].
         ata = a2.Transpose * a2;
         result += ata;
         aat = a2 * a2.Transpose;
         result += aat;
      }
   }
}
