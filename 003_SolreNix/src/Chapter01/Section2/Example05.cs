/*
 * Appends the cosine of the angle between u and v, then the literal 0.6 as its expected value,
 * each on its own line.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter01.Section2
{
   public class Example05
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
         Vector u, v;

         // Dot product
         u = new Vector( 2 );
         u[ 0 ] = 3.0;
         u[ 1 ] = 1.0;
         v = new Vector( 2 );
         v[ 0 ] = 1.0;
         v[ 1 ] = 3.0;
         // Here u·v = 3·1 + 1·3 = 6 and each Euclidean length is √10, so 6 / √10 / √10 = 0.6.
         result += ( ( u * v ) / u.Length / v.Length ) + "\r\n";
         result += 0.6 + "\r\n";
      }
   }
}
