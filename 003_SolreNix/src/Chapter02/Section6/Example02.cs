/*
 * Factors a 4×4 tridiagonal matrix with FactorizationPAeqLU and appends the lower factor, the
 * upper factor and their product to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section6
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
         FactorizationPAeqLU factorization;
         Matrix l;
         Matrix u;
         Matrix lu;

         // Eliminating rows in order, every multiplier and every pivot is 1: L has ones on and
         // just below the diagonal, and U has ones on and just above it.
         a = new Double[ 4, 4 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 1.0;
         a[ 0, 2 ] = 0.0;
         a[ 0, 3 ] = 0.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 2.0;
         a[ 1, 2 ] = 1.0;
         a[ 1, 3 ] = 0.0;
         a[ 2, 0 ] = 0.0;
         a[ 2, 1 ] = 1.0;
         a[ 2, 2 ] = 2.0;
         a[ 2, 3 ] = 1.0;
         a[ 3, 0 ] = 0.0;
         a[ 3, 1 ] = 0.0;
         a[ 3, 2 ] = 1.0;
         a[ 3, 3 ] = 2.0;
         a2 = new Matrix( a );
         factorization = new FactorizationPAeqLU( a2 );
         factorization.Compute();
         l = factorization.LowerTriangular;
         result += l;
         u = factorization.UpperTriangular;
         result += u;
         // The permutation is not applied here, so this product equals A only when the
         // factorization keeps the row order.
         lu = l * u;
         result += lu;
      }
   }
}
