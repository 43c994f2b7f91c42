/*
 * Builds two 3-component vectors, forms 2u + 6v and appends its three components to Result, one
 * per CRLF-terminated line. Result stays null until Compute runs.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter01.Section1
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
         Vector u,
                v,
                w;

         u = new Vector( 3 );
         u[ 0 ] = 1.0;
         u[ 1 ] = 1.0;
         u[ 2 ] = 0.0;
         v = new Vector( 3 );
         v[ 0 ] = 0.0;
         v[ 1 ] = 1.0;
         v[ 2 ] = 1.0;
         // Componentwise, 2·(1, 1, 0) + 6·(0, 1, 1) = (2, 8, 6).
         w = ( 2.0 * u ) + ( 6.0 * v );
         result += w[ 0 ] + "\r\n";
         result += w[ 1 ] + "\r\n";
         result += w[ 2 ] + "\r\n";
      }
   }
}
