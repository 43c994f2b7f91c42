/*
 * Finds a basis for the column space of a singular 2×2 matrix and appends each basis vector to
 * Result on its own line.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section5
{
   public class Example08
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
         ColumnSpace columnSpace;

         // Column 2, (4, 6), is twice column 1, (2, 3), so the basis has one vector, a multiple of
         // (2, 3).
         a = new Double[ 2, 2 ];
         a[ 0, 0 ] = 2.0;
         a[ 0, 1 ] = 4.0;
         a[ 1, 0 ] = 3.0;
         a[ 1, 1 ] = 6.0;
         a2 = new Matrix( a );
         columnSpace = new ColumnSpace( a2 );
         foreach ( Vector vector in ( (VectorSpace) columnSpace ).Basis )
         {
            result += vector + "\r\n";
         }
      }
   }
}
