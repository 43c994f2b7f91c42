/*
 * Factors a symmetric tridiagonal 3×3 matrix with FactorizationPAeqLU and appends L, U and their
 * product to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section6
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
         FactorizationPAeqLU factorization;
         Matrix l;
         Matrix u;
         Matrix lu;

         // Eliminating A = [[2,1,0],[1,2,1],[0,1,2]] gives multipliers 1/2 and 2/3 and pivots 2,
         // 3/2 and 4/3. Each pivot is already the largest candidate in its column, so no row
         // exchange is needed.
         a = new Double[ 3, 3 ];
         a[ 0, 0 ] = 2.0;
         a[ 0, 1 ] = 1.0;
         a[ 0, 2 ] = 0.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 2.0;
         a[ 1, 2 ] = 1.0;
         a[ 2, 0 ] = 0.0;
         a[ 2, 1 ] = 1.0;
         a[ 2, 2 ] = 2.0;
         a2 = new Matrix( a );
         factorization = new FactorizationPAeqLU( a2 );
         factorization.Compute();
         l = factorization.LowerTriangular;
         result += l;
         u = factorization.UpperTriangular;
         result += u;
         // With no exchanges, this product reproduces A.
         lu = l * u;
         result += lu;
      }
   }
}
