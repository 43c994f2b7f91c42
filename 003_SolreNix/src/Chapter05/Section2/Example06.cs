/*
 * Computes the determinant of a 5×5 matrix directly and again by cofactor expansion along row 0.
 * Both values are appended to Result, separated by seven spaces.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter05.Section2
{
   public class Example06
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
         Cofactor cofactor0,
                  cofactor1;
         Double determinant;

         // The matrix has 2 on the diagonal and −1 on each side of it, and its determinant is 6.
         a = new Double[ 5, 5 ];
         a[ 0, 0 ] = 2;
         a[ 0, 1 ] = -1;
         a[ 0, 2 ] = 0;
         a[ 0, 3 ] = 0;
         a[ 0, 4 ] = 0;
         a[ 1, 0 ] = -1;
         a[ 1, 1 ] = 2;
         a[ 1, 2 ] = -1;
         a[ 1, 3 ] = 0;
         a[ 1, 4 ] = 0;
         a[ 2, 0 ] = 0;
         a[ 2, 1 ] = -1;
         a[ 2, 2 ] = 2;
         a[ 2, 3 ] = -1;
         a[ 2, 4 ] = 0;
         a[ 3, 0 ] = 0;
         a[ 3, 1 ] = 0;
         a[ 3, 2 ] = -1;
         a[ 3, 3 ] = 2;
         a[ 3, 4 ] = -1;
         a[ 4, 0 ] = 0;
         a[ 4, 1 ] = 0;
         a[ 4, 2 ] = 0;
         a[ 4, 3 ] = -1;
         a[ 4, 4 ] = 2;
         a2 = new Matrix( a );
         result += a2.Determinant + "       ";
         cofactor0 = new Cofactor( a2, 0, 0 );
         cofactor1 = new Cofactor( a2, 0, 1 );
         // Only a[0,0] = 2 and a[0,1] = −1 are nonzero in row 0, so two terms suffice. With signed
         // cofactors, the (0,0) minor 5 and the (0,1) cofactor +4 give 2·5 − 1·4 = 6.
         determinant = ( 2 * cofactor0.Determinant ) + ( -1 * cofactor1.Determinant );
         result += determinant;
      }
   }
}
