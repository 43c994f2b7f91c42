/*
 * Reduces a 3×4 matrix with EA = R and appends R, followed by the inverse of E, to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section3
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
         FactorizationEAeqR factorization;
         Matrix elimination;

         // Row 3 is the sum of rows 1 and 2, and column 3 is zero, so R = [[1, 0, 0, 1], [0, 1, 0,
         // 1], [0, 0, 0, 0]] with rank 2.
         a = new Double[ 3, 4 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 1.0;
         a[ 0, 2 ] = 0.0;
         a[ 0, 3 ] = 2.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 2.0;
         a[ 1, 2 ] = 0.0;
         a[ 1, 3 ] = 3.0;
         a[ 2, 0 ] = 2.0;
         a[ 2, 1 ] = 3.0;
         a[ 2, 2 ] = 0.0;
         a[ 2, 3 ] = 5.0;
         a2 = new Matrix( a );
         factorization = new FactorizationEAeqR( a2 );
         factorization.Compute();
         result += factorization.ReducedRowEchelonForm;
         // Since A = E⁻¹R, the first two columns of E⁻¹ equal A's pivot columns (1, 1, 2) and (1,
         // 2, 3).
         result += factorization.Elimination.Inverse;
      }
   }
}
