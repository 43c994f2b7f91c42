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

            // The six cube faces are laid end to end along parameter 1, each one length long, so
            // func maps [0, 6L] by [0, L] onto the cube surface.
            Surface.Parameterization pr = new Surface.Parameterization(func);
            Surface s = new Surface();

            s.ParameterToPosition = pr;
                    
            Length L = new Length();
            L.m = length;

            s.Parameter1StartValue = 0.0;
            // Six faces of side L give an end value of 6 m for L = 1 m.
            s.Parameter1EndValue = 6.0 * L.m;

            s.Parameter2StartValue = 0.0;
            s.Parameter2EndValue = L.m;

            Time t = new Time();

            ElectricFlux flux = new ElectricFlux(e,s,t);

            // Result uses += and is never cleared, so calling Compute twice appends a second
            // answer.
            result += Convert.ToString(flux.NmSQUAREPERC) + "  +/-   " +
                Convert.ToString(flux.StandardDeviation);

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
        /// Parameter x picks the face by the interval it falls in, and y runs across that face.
        /// Exact face boundaries such as x = 1 fail every strict test and fall to the sixth face.
        /// </summary>
        private Position func(double x, double y)
        {

            Position pr = new Position();

            if (x < length && x > 0.0) //first face
            {
                pr.X = 0;
                pr.Y = x;
                pr.Z = y;
            }
            else if (x < 2.0 * length && x > length) // second face
            {
                // The far faces use 1.0 rather than length, so they only match the cube while
                // length stays 1.
                pr.X = 1.0;
                pr.Y = x - length;
                pr.Z = y;
            }
            else if (x < 3.0 * length && x > 2.0 * length) // third face
            {
                pr.X = y;
                pr.Y = 0;
                pr.Z = x - 2.0 * length;
            }
            else if (x < 4.0 * length && x > 3.0 * length) // fourth face
            {
                pr.X = y;
                pr.Y = 1.0;
                pr.Z = x - 3.0 * length;
            }
            else if (x < 5.0 * length && x > 4.0 * length) //fifth face
            {
                pr.X = x - 4.0 * length;
                pr.Y = y;
                pr.Z = 0.0;
            }
            else //sixth face
            {
                pr.X = x - 5.0 * length;
                pr.Y = y;
                pr.Z = 1.0;
            }

            return pr;

        }

    } // this ends Class Example02

} //this ends namespace Fenmerio.Chapter24  
