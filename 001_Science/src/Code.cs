using System;

namespace Science
{
    /// <summary>
    /// Miscellaneous static variables and methods are gather.
    /// </summary>
    public static class Code
    {
        // Do not translate the following lines into some other languages.
        // These lines have to be in English only.
       /// <summary>
       /// This is the date for important release.
       /// </summary>
       /// <value>The version number.</value>
       public static string Version
       {
          // These are constant descriptive strings and none of them is computed.
          get
          {
             return "2009-04-03";
          }
       }

       /// <summary>
       /// With what frame and C# is written.
       /// </summary>
       /// <value>The frame.</value>
       public static string Frame
       {
          get
          {
             return ".Net 3.5 and Visual C# 2008 Express";
          }
       }

       /// <summary>
       /// The name of the editor for the library of population genetics.
       /// </summary>
       /// <value>The editor for population genetics.</value>
       public static string EditorForPopulationGenetics
       {
          // The editor properties return fixed strings and have no setters.
          get
          {
             return "Alex Sample";
          }
       }

       /// <summary>
       /// The name of the editor for the library of calculus.
       /// </summary>
       /// <value>The editor for calculus.</value>
       public static string EditorForCalculus 
       {
          get 
          {
             return "Alex Sample";
          }
       }

       /// <summary>
       /// The name of the editor for the library of vector calculus.
       /// </summary>
       /// <value>The editor for vector calculus.</value>
       public static string EditorForVectorCalculus 
       {
          get 
          {
             return "Alex Sample";
          }
       }

       /// <summary>
       /// The name of the editor for the library of linear algebra.
       /// </summary>
       /// <value>The editor for linear algebra.</value>
       public static string EditorForLinearAlgebra 
       {
          get 
          {
             return "Alex Sample";
          }
       }

       /// <summary>
       /// The name of the editor for the library of peldara.
       /// </summary>
       /// <value>The editor for peldara.</value>
       public static string EditorForPeldaRa
       {
          get
          {
             return "Casey Writer et al.";
          }
       }

       /// <summary>
       /// The name of the editor for the library of general physics.
       /// </summary>
       /// <value>The editor for general physics.</value>
       public static string EditorForGeneralPhysics 
       {
          get 
          {
             return "Alex Sample";
          }
       }
    }
} // End of namespace Science
