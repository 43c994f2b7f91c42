/*
 * Builds C = A·B from an invertible 3×3 A and a 3×4 echelon matrix B. It then appends bases and
 * dimensions of C's four fundamental subspaces to Result: column space, left nullspace, row space
 * and nullspace, in that order. Each group lists its basis vectors one per line, then its
 * dimension followed by a blank line, except the last group, which ends with a single CRLF.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section6
{
   public class ExampleA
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
         Double[,] b;
         Matrix b2;
         Matrix c;
         ColumnSpace column;
         LeftNullspace leftNullspace;
         RowSpace row;
         Nullspace nullspace;

         a = new Double[ 3, 3 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 0.0;
         a[ 0, 2 ] = 0.0;
         a[ 1, 0 ] = 2.0;
         a[ 1, 1 ] = 1.0;
         a[ 1, 2 ] = 0.0;
         a[ 2, 0 ] = 5.0;
         a[ 2, 1 ] = 0.0;
         a[ 2, 2 ] = 1.0;
         a2 = new Matrix( a );
         b = new Double[ 3, 4 ];
         b[ 0, 0 ] = 1.0;
         b[ 0, 1 ] = 3.0;
         b[ 0, 2 ] = 0.0;
         b[ 0, 3 ] = 5.0;
         b[ 1, 0 ] = 0.0;
         b[ 1, 1 ] = 0.0;
         b[ 1, 2 ] = 1.0;
         b[ 1, 3 ] = 6.0;
         b[ 2, 0 ] = 0.0;
         b[ 2, 1 ] = 0.0;
         b[ 2, 2 ] = 0.0;
         b[ 2, 3 ] = 0.0;
         b2 = new Matrix( b );
         // C = [[1, 3, 0, 5], [2, 6, 1, 16], [5, 15, 0, 25]] has rank 2, so the expected
         // dimensions are 2, 3 − 2 = 1, 2 and 4 − 2 = 2.
         c = a2 * b2;
         column = new ColumnSpace( c );
         foreach ( Vector vector in ( (VectorSpace) column ).Basis )
         {
            result += vector + "\r\n";
         }
         result += ( (VectorSpace) column ).Dimension + "\r\n\r\n";
         // Row 3 of A⁻¹, (−5, 0, 1), gives zero against every column of C, so it spans the left
         // nullspace.
         leftNullspace = new LeftNullspace( c );
         foreach ( Vector vector in ( (VectorSpace) leftNullspace ).Basis )
         {
            result += vector + "\r\n";
         }
         result += ( (VectorSpace) leftNullspace ).Dimension + "\r\n\r\n";
         row = new RowSpace( c );
         foreach ( Vector vector in ( (VectorSpace) row ).Basis )
         {
            result += vector + "\r\n";
         }
         result += ( (VectorSpace) row ).Dimension + "\r\n\r\n";
         nullspace = new Nullspace( c );
         foreach ( Vector vector in ( (VectorSpace) nullspace ).Basis )
         {
            result += vector + "\r\n";
         }
         result += ( (VectorSpace) nullspace ).Dimension + "\r\n";
      }
   }
}
