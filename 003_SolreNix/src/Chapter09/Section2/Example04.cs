/*
 * Offers only a fixed text note in place of a worked calculation, exposed through Result.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter09.Section2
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
         // Each call appends the note again, and before any call Result is null.
         result += "Read the textbook.";
      }
   }
}
