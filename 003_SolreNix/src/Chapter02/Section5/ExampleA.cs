/*
 * Reduces a 3×3 matrix with an EA = R factorization and appends R, E and the check product EA to
 * Result, in that order.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section5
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
         Matrix rref;
         Matrix e;
         Matrix ea;

         // A = [[1, 0, 0], [1, 1, 0], [1, 1, 1]] has determinant 1, so R is the identity and E
         // must equal A⁻¹ = [[1, 0, 0], [−1, 1, 0], [0, −1, 1]].
         a = new Double[ 3, 3 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 0.0;
         a[ 0, 2 ] = 0.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 1.0;
         a[ 1, 2 ] = 0.0;
         a[ 2, 0 ] = 1.0;
         a[ 2, 1 ] = 1.0;
         a[ 2, 2 ] = 1.0;
         a2 = new Matrix( a );
         factorization = new FactorizationEAeqR( a2 );
         factorization.Compute();
         rref = factorization.ReducedRowEchelonForm;
         // Concatenation uses each Matrix's ToString and adds no separator of its own between the
         // matrices.
         result += rref;
         e = factorization.Elimination;
         result += e;
         ea = e * a2;
         result += ea;
      }
   }
}
