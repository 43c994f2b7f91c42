/*
 * Passes a second 2×2 matrix to Similar on the first and appends the returned matrix, followed by
 * CRLF, to Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section6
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
         Double[,] b;
         Matrix b2;
         Matrix c;

         //Similar 
         a = new Double[ 2, 2 ];
         // A, with every entry 1/2, has trace 1 and determinant 0, and B has determinant 2. Any
         // product B⁻¹AB or BAB⁻¹ keeps that trace and determinant.
         a[ 0, 0 ] = 1.0 / 2.0;
         a[ 0, 1 ] = 1.0 / 2.0;
         a[ 1, 0 ] = 1.0 / 2.0;
         a[ 1, 1 ] = 1.0 / 2.0;
         a2 = new Matrix( a );
         b = new Double[ 2, 2 ];
         b[ 0, 0 ] = 1.0;
         b[ 0, 1 ] = 0.0;
         b[ 1, 0 ] = 1.0;
         b[ 1, 1 ] = 2.0;
         b2 = new Matrix( b );
         c = a2.Similar( b2 );
         result += c + "\r\n";
      }
   }
}
