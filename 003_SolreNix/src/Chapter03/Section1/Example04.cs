/*
 * Forms a combination of the columns of a 3×2 matrix using a two-entry weight array and appends
 * the resulting vector to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section1
{
   public class Example04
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
         Double[] v1;
         ColumnSpace columnSpace;
         Vector v2;

         a = new Double[ 3, 2 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 0.0;
         a[ 1, 0 ] = 4.0;
         a[ 1, 1 ] = 3.0;
         a[ 2, 0 ] = 2.0;
         a[ 2, 1 ] = 3.0;
         a2 = new Matrix( a );
         v1 = new Double[ 2 ];
         v1[ 0 ] = 1.0;
         v1[ 1 ] = 2.0;
         columnSpace = new ColumnSpace( a2 );
         // The array length matches the column count. Taking the weights as column coefficients,
         // 1·(1, 4, 2) + 2·(0, 3, 3) = (1, 10, 8).
         v2 = columnSpace.LinearCombination( v1 );
         result += v2;
      }
   }
}
