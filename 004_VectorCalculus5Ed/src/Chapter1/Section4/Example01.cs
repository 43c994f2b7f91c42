/*
 * Converts one point from Cartesian to cylindrical coordinates and another the opposite way,
 * printing each computed triple followed by the hand-worked expected triple. Each From… call reads
 * the coordinates set just before it, so those setters must come first.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section4
{
    public class Example01
    {
        private string result;


        public Example01()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Coordinates P = new Coordinates();

            P.CartesianX = 6.0;
            P.CartesianY = 6.0;
            P.CartesianZ = 8.0;
            P.FromCartesianToCylindrical();

            result = result + P.CylindricalR + "   " + P.CylindricalTheta + "   " + P.CylindricalZ + "\r\n";
            // Expected: r = sqrt(6²+6²) = sqrt(72) = 6√2 ≈ 8.485, theta = atan(6/6) = π/4, and z
            // is unchanged.
            result = result + (6.0 * Math.Sqrt(2.0)) + "   " + (Math.PI / 4.0) + "   " + 8.0 + "\r\n";

            Coordinates O = new Coordinates();

            O.CylindricalR = 8.0;
            O.CylindricalTheta = (2.0 * Math.PI) / 3.0;
            O.CylindricalZ = 8.0;
            O.FromCylindricalToCartesian();

            result = result + O.CartesianX + "   " + O.CartesianY + "   " + O.CartesianZ + "\r\n";
            // Expected: x = 8·cos(2π/3) = −4, y = 8·sin(2π/3) = 4√3 ≈ 6.928, and z is unchanged.
            result = result + (-4.0) + "   " + (4.0 * Math.Sqrt(3.0)) + "   " + 8.0 + "\r\n";
        }
    }
}
