/*
 * Runs the examples program's Main with two names it cannot resolve: an unknown example under a
 * known prefix, and an unknown prefix. It expects exit code 1 each time, captures standard error
 * to check the message, and restores the stream afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace Science.Tests
{
   public class ProgramTests
   {
      [Fact]
      public void UnknownExampleNameWritesAnErrorAndExitsWithOne()
      {
         TextWriter error = Console.Error;
         StringWriter written = new StringWriter();
         Console.SetError( written );
         try
         {
            Assert.Equal( 1, Examples.Program.Main( new[] { "SolreNix.Chapter99.NoSuchExample" } ) );
            Assert.Equal( 1, Examples.Program.Main( new[] { "NoSuchAssembly.Example01" } ) );
         }
         finally
         {
            Console.SetError( error );
         }
         Assert.Contains( "SolreNix.Chapter99.NoSuchExample", written.ToString() );
      }
   }
}
