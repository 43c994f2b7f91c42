/*
 * Reduces a 2×3 matrix and appends only its reduced row echelon form R to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section2
{
   public class Example04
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
         FactorizationEAeqR factorization;

         // From [[1, 5, 7], [0, 0, 9]], scaling row 2 by 1/9 and subtracting 7 times it from row 1
         // gives R = [[1, 5, 0], [0, 0, 1]], with column 2 free.
         a = new Double[ 2, 3 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 5.0;
         a[ 0, 2 ] = 7.0;
         a[ 1, 0 ] = 0.0;
         a[ 1, 1 ] = 0.0;
         a[ 1, 2 ] = 9.0;
         a2 = new Matrix( a );
         factorization = new FactorizationEAeqR( a2 );
         factorization.Compute();
         result += factorization.ReducedRowEchelonForm;
      }
   }
}
