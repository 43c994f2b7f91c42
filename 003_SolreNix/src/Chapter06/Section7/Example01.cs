/*
 * Computes a singular value decomposition of a 2×2 matrix and appends the product U·Σ·Vᵀ rebuilt
 * from its three factors, which should reproduce A up to rounding.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section7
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
         FactorizationAeqUSVt svd;
         Matrix aPrime;

         // A's rows (2, 2) and (−1, 1) are orthogonal, with lengths √8 and √2, which are therefore
         // its singular values.
         a = new Double[ 2, 2 ];
         a[ 0, 0 ] = 2.0;
         a[ 0, 1 ] = 2.0;
         a[ 1, 0 ] = -1.0;
         a[ 1, 1 ] = 1.0;
         a2 = new Matrix( a );

         svd = new FactorizationAeqUSVt( a2 );
         svd.Compute();
         aPrime = ( svd.ColumnOrthogonal * svd.Diagonal ) * svd.Orthogonal.Transpose;
         result += aPrime + "\r\n";
      }
   }
}
