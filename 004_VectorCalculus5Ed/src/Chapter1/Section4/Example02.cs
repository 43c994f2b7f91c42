/*
 * Converts Cartesian (1, -1, 1) to spherical and spherical (3, π/6, π/4) to Cartesian on
 * Coordinates objects, following each computed line with a line of hand-derived values.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section4
{
    public class Example02
    {
        private string result;

        public Example02() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Coordinates cyl = new Coordinates();
            cyl.CartesianX = 1.0;
            cyl.CartesianY = -1.0;
            cyl.CartesianZ = 1.0;
            // All three Cartesian properties are set before this call. The expected values are ρ =
            // √3, θ = -π/4 and angle from z = arccos(1/√3) ≈ 0.955.
            cyl.FromCartesianToSpherical();
            result += cyl.SphericalRho + "   " + cyl.SphericalTheta + "   " + cyl.SphericalAngleFromZ + "\r\n";
            result += Math.Sqrt(3) + "   " + (-Math.PI/4) + "   " + .955 + "\r\n";

            Coordinates sph = new Coordinates();
            sph.SphericalRho = 3.0;
            sph.SphericalTheta = Math.PI/6;
            sph.SphericalAngleFromZ = Math.PI/4;
            // Expected x = 3 sin(π/4) cos(π/6), y = 3 sin(π/4) sin(π/6) and z = 3 cos(π/4),
            // matching the next line.
            sph.FromSphericalToCartesian();
            result += sph.CartesianX + "   " + sph.CartesianY + "   " + sph.CartesianZ + "\r\n";
            result += (3*Math.Sqrt(3)/2/Math.Sqrt(2)) + "   " + (1.5/Math.Sqrt(2)) + "   " + (3 * Math.Sqrt(2) / 2) + "\r\n";
        }
    }
}
