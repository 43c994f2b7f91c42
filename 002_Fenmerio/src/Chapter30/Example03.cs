/*
 * Computes the field of a 10 A current around a unit circle at the point (1, 0, 0) with
 * MagneticField.BiotSavartLaw. It appends the field's three components, then a closed-form on-axis
 * value.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter30
{
    // Example 30-3
    public class Example03
    {
        private string result;
        public Example03()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            MagneticField b = new MagneticField();

            Line.Parameterization parameterization = new Line.Parameterization(Line);
            Line line = new Line(parameterization);
            line.ParameterStartValue = 0.0;
            line.ParameterEndValue = 2.0 * Math.PI;

            ElectricCurrent I = new ElectricCurrent();
            I.A = 10;

            Position position = new Position();
            position.X = 1;
            position.Y = 0;
            position.Z = 0;
            b.BiotSavartLaw(I, line, position);

            result += Convert.ToString(b.X) + "\r\n" + Convert.ToString(b.Y) + "\r\n" + Convert.ToString(b.Z) + "\r\n";
            // This is the closed form μ0·I·R²/(2(x²+R²)^1.5) with R = 1, given by the two factors
            // of 1. At x = 1 the denominator is 2·2^1.5 ≈ 5.66.
            result = result + Convert.ToString(Constant.PermeabilityOfFreeSpace * I.A * 1 * 1 / 2 / (Math.Pow(((position.X * position.X + 1)), 1.5))) + "\r\n";
        }

        /// <summary>
        /// Maps t in [0, 2π] onto a unit circle in the y-z plane around the x axis, for example t=0
        /// to (0,1,0) and t=π/2 to (0,0,1).
        /// </summary>
        private Position Line(double t)
        {
            Position pos = new Position();
            pos.X = 0;
            pos.Y = Math.Cos(t);
            pos.Z = Math.Sin(t);
            return pos;
        }
    }
}
