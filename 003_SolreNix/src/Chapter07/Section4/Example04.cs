/*
 * Appends the pseudoinverse of a singular 2×2 matrix to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter07.Section4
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

         // Pseudoinverse
         a = new Double[ 2, 2 ];
         // The rows (2, 2) and (1, 1) are parallel, so the determinant is 0. Writing A = √10·uvᵀ
         // gives the pseudoinverse [[0.2, 0.1], [0.2, 0.1]].
         a[ 0, 0 ] = 2.0;
         a[ 0, 1 ] = 2.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 1.0;
         a2 = new Matrix( a );
         result += a2.Pseudoinverse + "\r\n";
      }
   }
}
