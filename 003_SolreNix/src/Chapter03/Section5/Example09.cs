/*
 * Finds a basis for the row space of a 3×4 matrix and appends each basis vector to Result, each
 * followed by CRLF.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section5
{
   public class Example09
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
         RowSpace rowSpace;

         // The matrix is already in reduced row echelon form with a zero third row, so its row
         // space has dimension 2 and is spanned by (1, 2, 0, 3) and (0, 0, 1, 4).
         a = new Double[ 3, 4 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 2.0;
         a[ 0, 2 ] = 0.0;
         a[ 0, 3 ] = 3.0;
         a[ 1, 0 ] = 0.0;
         a[ 1, 1 ] = 0.0;
         a[ 1, 2 ] = 1.0;
         a[ 1, 3 ] = 4.0;
         a[ 2, 0 ] = 0.0;
         a[ 2, 1 ] = 0.0;
         a[ 2, 2 ] = 0.0;
         a[ 2, 3 ] = 0.0;
         a2 = new Matrix( a );
         rowSpace = new RowSpace( a2 );
         foreach ( Vector vector in ( (VectorSpace) rowSpace ).Basis )
         {
            result += vector + "\r\n";
         }
      }
   }
}
