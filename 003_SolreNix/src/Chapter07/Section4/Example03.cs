/*
 * Splits a 2×2 matrix into an orthogonal factor Q and a positive semidefinite factor H, then
 * appends Q, H and the check product Q·H, each followed by CRLF.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter07.Section4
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
         FactorizationAeqQH polarDecomposition;

         // Since H is symmetric and QᵀQ = I, H² = AᵀA = [[5, 3], [3, 5]], so H = [[3√2/2, √2/2],
         // [√2/2, 3√2/2]].
         a = new Double[ 2, 2 ];
         a[ 0, 0 ] = 2.0;
         a[ 0, 1 ] = 2.0;
         a[ 1, 0 ] = -1.0;
         a[ 1, 1 ] = 1.0;
         a2 = new Matrix( a );
         polarDecomposition = new FactorizationAeqQH( a2 );
         polarDecomposition.Compute();
         result += polarDecomposition.Orthogonal + "\r\n";
         result += polarDecomposition.PositiveSemidefinite + "\r\n";
         result += ( polarDecomposition.Orthogonal * polarDecomposition.PositiveSemidefinite ) + "\r\n";
      }
   }
}
