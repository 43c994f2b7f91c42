using System;
using static Science.Mathematics.Function;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter30
{
    /// <summary>
    /// Computes the flux of B = (0, 0, -1/(2 pi x)) through the rectangle 1 &lt;= x &lt;= 2, 0
    /// &lt;= y &lt;= 3 in the z = 0 plane.
    /// </summary>
    public class Example08
    {
        /// <summary>
        /// Resueslt to store.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example08()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Vector.Field Bf = new Vector.Field(this.bfield);
            MagneticField B = new MagneticField();
            B.VectorField = Bf;
            Surface.Parameterization surface = new Surface.Parameterization(this.func); // The surface of Figure30p43
            Surface S = new Surface();
            S.ParameterToPosition = surface;
            // x starts at 1, which keeps r.X away from zero in bfield.
            S.Parameter1StartValue = 1;       // lower limit of alpha
            S.Parameter1EndValue = 2;         // upper limit of alpha
            S.Parameter2StartValue = 0;       // lower limit of beta
            S.Parameter2EndValue = 3;         // upper limit of beta
            Time t = new Time();
            // t keeps its default value, and bfield ignores its time argument.
            MagneticFlux bFlux = new MagneticFlux(B, S, t);
            // The exact value is 3 ln 2 / (2 pi), about 0.331. Its sign relative to bFlux depends
            // on the surface normal.
            result += System.Convert.ToString(bFlux.Wb) + "  +/-   " + System.Convert.ToString(bFlux.StandardDeviation) + "\r\n";
            // compare with exact solution
            result += System.Convert.ToString(3/(2*System.Math.PI) * System.Math.Log(2)) + "\r\n";
        }
        // B = (0, 0, -1/(2 pi x))
        private Vector bfield(Position r, Time t)
        {
            Vector v = new Vector();
            v.X = 0;
            v.Y = 0;
            // Divides by r.X, so r.X must be nonzero.
            v.Z = -1/(2*System.Math.PI)/r.X;
            return v;
        }
        // x = a    y = b   z = 0
        private Position func(double p1, double p2)
        {
            Position p = new Position();
            p.X = p1;
            p.Y = p2;
            p.Z = 0;
            return p;
        }
    }
}
