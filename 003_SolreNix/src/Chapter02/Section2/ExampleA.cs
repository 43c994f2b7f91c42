/*
 * Factors a 3×3 matrix into a row permutation and lower and upper triangular factors. It then
 * appends four 3×3 blocks to Result: PA, the product LU, L and U. Each row lists its entries
 * separated by four spaces and ends with CRLF, so comparing the first two blocks checks PA = LU.
 * Compute() runs before any factor is read.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section2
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
         FactorizationPAeqLU factorization;
         Matrix prod;

         // A = [[3, 1, 0], [6, 9, 2], [0, 1, 5]]; eliminating in row order, the multipliers are
         // 6/3 = 2 and then 1/7, giving U rows (3, 1, 0), (0, 7, 2) and (0, 0, 33/7).
         a = new Double[ 3, 3 ];
         a[ 0, 0 ] = 3.0;
         a[ 0, 1 ] = 1.0;
         a[ 0, 2 ] = 0.0;
         a[ 1, 0 ] = 6.0;
         a[ 1, 1 ] = 9.0;
         a[ 1, 2 ] = 2.0;
         a[ 2, 0 ] = 0.0;
         a[ 2, 1 ] = 1.0;
         a[ 2, 2 ] = 5.0;
         a2 = new Matrix( a );
         factorization = new FactorizationPAeqLU( a2 );
         factorization.Compute();
         prod = factorization.LowerTriangular * factorization.UpperTriangular;
         // The permutation multiplies the original A rather than A being printed as is, so the
         // comparison with LU still holds if the factorization reordered rows.
         Matrix pa = factorization.RowPermutation * a2;
         // Doubles convert with the current culture, so fractional entries such as 33/7 print as
         // long decimals in that culture's format.
         result += pa[ 0, 0 ] + "    ";
         result += pa[ 0, 1 ] + "    ";
         result += pa[ 0, 2 ] + "\r\n";
         result += pa[ 1, 0 ] + "    ";
         result += pa[ 1, 1 ] + "    ";
         result += pa[ 1, 2 ] + "\r\n";
         result += pa[ 2, 0 ] + "    ";
         result += pa[ 2, 1 ] + "    ";
         result += pa[ 2, 2 ] + "\r\n";
         result += prod[ 0, 0 ] + "    ";
         result += prod[ 0, 1 ] + "    ";
         result += prod[ 0, 2 ] + "\r\n";
         result += prod[ 1, 0 ] + "    ";
         result += prod[ 1, 1 ] + "    ";
         result += prod[ 1, 2 ] + "\r\n";
         result += prod[ 2, 0 ] + "    ";
         result += prod[ 2, 1 ] + "    ";
         result += prod[ 2, 2 ] + "\r\n";
         result += factorization.LowerTriangular[ 0, 0 ] + "    ";
         result += factorization.LowerTriangular[ 0, 1 ] + "    ";
         result += factorization.LowerTriangular[ 0, 2 ] + "\r\n";
         result += factorization.LowerTriangular[ 1, 0 ] + "    ";
         result += factorization.LowerTriangular[ 1, 1 ] + "    ";
         result += factorization.LowerTriangular[ 1, 2 ] + "\r\n";
         result += factorization.LowerTriangular[ 2, 0 ] + "    ";
         result += factorization.LowerTriangular[ 2, 1 ] + "    ";
         result += factorization.LowerTriangular[ 2, 2 ] + "\r\n";
         result += factorization.UpperTriangular[ 0, 0 ] + "    ";
         result += factorization.UpperTriangular[ 0, 1 ] + "    ";
         result += factorization.UpperTriangular[ 0, 2 ] + "\r\n";
         result += factorization.UpperTriangular[ 1, 0 ] + "    ";
         result += factorization.UpperTriangular[ 1, 1 ] + "    ";
         result += factorization.UpperTriangular[ 1, 2 ] + "\r\n";
         result += factorization.UpperTriangular[ 2, 0 ] + "    ";
         result += factorization.UpperTriangular[ 2, 1 ] + "    ";
         result += factorization.UpperTriangular[ 2, 2 ] + "\r\n";
      }
   }
}
