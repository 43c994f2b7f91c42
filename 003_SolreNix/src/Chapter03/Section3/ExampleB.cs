/*
 * Builds the nullspace of a rank-one 3×3 matrix and appends its NullspaceMatrix to Result. The
 * code makes no separate Compute call.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section3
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
         Nullspace nullspace;

         // Every row is a multiple of (1, 2, 1), so the nullspace is the plane x₁ + 2x₂ + x₃ = 0,
         // of dimension 2, spanned for example by (−2, 1, 0) and (−1, 0, 1).
         a = new Double[ 3, 3 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 2.0;
         a[ 0, 2 ] = 1.0;
         a[ 1, 0 ] = 3.0;
         a[ 1, 1 ] = 6.0;
         a[ 1, 2 ] = 3.0;
         a[ 2, 0 ] = 4.0;
         a[ 2, 1 ] = 8.0;
         a[ 2, 2 ] = 4.0;
         a2 = new Matrix( a );
         nullspace = new Nullspace( a2 );
         result += nullspace.NullspaceMatrix;
      }
   }
}
