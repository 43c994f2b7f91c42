/*
 * Runs the same EA = R reduction on a 4×4 lower triangular matrix and appends R, E and EA to
 * Result, one matrix after another.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section5
{
   public class ExampleB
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
         Matrix rref;
         Matrix e;
         Matrix ea;

         // The rows (1,0,0,0), (1,1,0,0), (1,2,1,0) and (1,3,3,1) form a unit lower triangular
         // matrix, so R is the identity and E = A⁻¹ has rows (1,0,0,0), (−1,1,0,0), (1,−2,1,0) and
         // (−1,3,−3,1).
         a = new Double[ 4, 4 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 0.0;
         a[ 0, 2 ] = 0.0;
         a[ 0, 3 ] = 0.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 1.0;
         a[ 1, 2 ] = 0.0;
         a[ 1, 3 ] = 0.0;
         a[ 2, 0 ] = 1.0;
         a[ 2, 1 ] = 2.0;
         a[ 2, 2 ] = 1.0;
         a[ 2, 3 ] = 0.0;
         a[ 3, 0 ] = 1.0;
         a[ 3, 1 ] = 3.0;
         a[ 3, 2 ] = 3.0;
         a[ 3, 3 ] = 1.0;
         a2 = new Matrix( a );
         factorization = new FactorizationEAeqR( a2 );
         factorization.Compute();
         rref = factorization.ReducedRowEchelonForm;
         result += rref;
         e = factorization.Elimination;
         result += e;
         // EA is formed from the original a2, so it should match the printed R.
         ea = e * a2;
         result += ea;
      }
   }
}
