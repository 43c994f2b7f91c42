/*
 * Solves a 3×3 system Ax = b with a LinearEquation solver and appends the three solution
 * components to Result on one line, separated by four spaces.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section2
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
         Double[] b;
         Vector b2;
         LinearEquation solver;

         a = new Double[ 3, 3 ];
         a[ 0, 0 ] = 1.0;
         a[ 0, 1 ] = 1.0;
         a[ 0, 2 ] = 1.0;
         a[ 1, 0 ] = 1.0;
         a[ 1, 1 ] = 1.0;
         a[ 1, 2 ] = -1.0;
         a[ 2, 0 ] = -1.0;
         a[ 2, 1 ] = -1.0;
         a[ 2, 2 ] = 1.0;
         a2 = new Matrix( a );
         b = new Double[ 3 ];
         b[ 0 ] = 7.0;
         b[ 1 ] = 5.0;
         b[ 2 ] = 3.0;
         b2 = new Vector( b );
         // The solver receives Matrix and Vector wrappers built from the raw arrays, and Solve()
         // runs before Solution is read.
         solver = new LinearEquation( a2, b2 );
         solver.Solve();
         // Only indices 0 to 2 are read, one for each of the three unknowns.
         result += solver.Solution[ 0 ] + "    ";
         result += solver.Solution[ 1 ] + "    ";
         result += solver.Solution[ 2 ] + "\r\n";
      }
   }
}
