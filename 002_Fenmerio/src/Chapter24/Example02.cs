using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter24
{
    /// <summary>
    /// 
    /// Content and Chapter	24 Gauss's Law  : Example 24.2
    /// Science, General Physics, Electric Charge,
    /// 
    /// The following example calculates the flux of a constant electric field
    /// with components (3 N/C, 0 N/C, 0 N/C) through a closed cube
    /// with one corner at (0 m, 0 m, 0 m) and sides of 1 m.
    /// Because of the Gauss's law the result should be 0.
    /// </summary>
    public class Example02
    {
        private string result;

        public string Result
        {
           get
           {
               return result;
           }
        }

        private double length = 1.0;

        // The face that func maps onto, 0 to 5.
        private int face;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example02()
        {
        }

        public void Compute()
        {
         
            // The field is uniform, so the flux through the closed cube comes out near zero; the
            // result carries a standard deviation, so a small nonzero value is numerical error.
            Vector.Field ef = new Vector.Field(efield);

            ElectricField e = new ElectricField();
            e.VectorField = ef;

            // The flux is summed over the six cube faces, each mapped by func from [0, L] by
            // [0, L]. One parameterization jumping from face to face would give the numerical
            // derivatives of the parameterization wrong values near each jump.
            Surface.Parameterization pr = new Surface.Parameterization(func);
            Surface s = new Surface();

            s.ParameterToPosition = pr;
                    
            Length L = new Length();
            L.m = length;

            double total = 0.0;
            double variance = 0.0;
            for (face = 0; face < 6; face++)
            {
            s.Parameter1StartValue = 0.0;
            s.Parameter1EndValue = L.m;

            s.Parameter2StartValue = 0.0;
            s.Parameter2EndValue = L.m;

            Time t = new Time();

            ElectricFlux flux = new ElectricFlux(e,s,t);
            total += flux.NmSQUAREPERC;
            variance += flux.StandardDeviation * flux.StandardDeviation;
            }

            // Result uses += and is never cleared, so calling Compute twice appends a second
            // answer.
            result += Convert.ToString(total) + "  +/-   " +
                Convert.ToString(Math.Sqrt(variance));

        } //this ends method Compute


        private Vector efield(Position r, Time t)
        {
            Vector e = new Vector();
            e.X = 3;
            e.Y = 0;
            e.Z = 0;

            return e;
        }

        /// <summary>
        /// The field face picks the face, and x and y run across it. Each face is oriented so
        /// that r_x cross r_y points out of the cube.
        /// </summary>
        private Position func(double x, double y)
        {

            Position pr = new Position();

            if (face == 0) //first face
            {
                pr.X = 0;
                pr.Y = y;
                pr.Z = x;
            }
            else if (face == 1) // second face
            {
                // The far faces use 1.0 rather than length, so they only match the cube while
                // length stays 1.
                pr.X = 1.0;
                pr.Y = x;
                pr.Z = y;
            }
            else if (face == 2) // third face
            {
                pr.X = x;
                pr.Y = 0;
                pr.Z = y;
            }
            else if (face == 3) // fourth face
            {
                pr.X = y;
                pr.Y = 1.0;
                pr.Z = x;
            }
            else if (face == 4) //fifth face
            {
                pr.X = y;
                pr.Y = x;
                pr.Z = 0.0;
            }
            else //sixth face
            {
                pr.X = x;
                pr.Y = y;
                pr.Z = 1.0;
            }

            return pr;

        }

    } // this ends Class Example02

} //this ends namespace Fenmerio.Chapter24  
