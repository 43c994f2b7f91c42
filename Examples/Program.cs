using System;
using System.Reflection;

namespace Examples
{
   /// <summary>
   /// Runs the worked examples named on the command line and prints each one's Result.
   /// </summary>
   public static class Program
   {
      public static int Main( string[] args )
      {
         foreach ( string name in args )
         {
            object example = Create( name );
            if ( example == null )
            {
               Console.Error.WriteLine( "Unknown example: " + name );
               return 1;
            }
            Console.WriteLine( Run( example ) );
         }
         return 0;
      }

      /// <summary>
      /// Creates the example class of the given full name, or null. The first part of the name
      /// is the example assembly (Fenmerio, SolreNix, VectorCalculus5Ed).
      /// </summary>
      public static object Create( string name )
      {
         Type type;
         try
         {
            type = Assembly.Load( name.Split( '.' )[ 0 ] ).GetType( name );
         }
         catch ( System.IO.IOException )
         {
            return null;
         }
         if ( type == null || type.GetMethod( "Compute", Type.EmptyTypes ) == null )
         {
            return null;
         }
         return Activator.CreateInstance( type );
      }

      /// <summary>
      /// Calls the example's Compute() and returns its Result.
      /// </summary>
      public static object Run( object example )
      {
         Type type = example.GetType();
         type.GetMethod( "Compute", Type.EmptyTypes ).Invoke( example, null );
         return type.GetProperty( "Result" ).GetValue( example, null );
      }
   }
}
