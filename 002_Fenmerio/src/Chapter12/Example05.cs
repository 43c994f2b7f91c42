/*
 * Sets up a planar static-equilibrium problem for a 70 kg load. Forces and their application
 * points are paired by index, and unknown components are flagged. Both arrays go to
 * RigidBody.SolveStaticEquilibrium, and the values are then read back from the same Force objects.
 */
using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter12
{
    // Example 12-5
    public class Example05
    {
        private string result;
        public Example05()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Mass m = new Mass();
            m.kg = 70;
            Length l = new Length();
            l.m = 0.3;
            Length b = new Length();
            b.m = 0.1;

            double g = Constant.AccelerationOfGravity;
            Force[] forces = new Force[3];
            Position[] positions = new Position[3];

            forces[0] = new Force();
            forces[0].XVariableQ = true;
            forces[0].YVariableQ = true;

            forces[1] = new Force();
            forces[1].XVariableQ = true;

            forces[2] = new Force();
            forces[2].Y = -m.kg * g;

            positions[0] = new Position();
            positions[1] = new Position();
            // With l = 0.3 and b = 0.1, both offset points share X = -sqrt(0.06 - 0.01) =
            // -sqrt(0.05) ≈ -0.224. Y is 0.5 here and 0.2 for the point where the weight acts.
            positions[1].X = -Math.Sqrt(2.0 * l.m * b.m - b.m * b.m);
            positions[1].Y = 2.0 * l.m - b.m;
            positions[2] = new Position();
            positions[2].X = -Math.Sqrt(2.0 * l.m * b.m - b.m * b.m);
            positions[2].Y = l.m - b.m;

            RigidBody rigidBody = new RigidBody();
            rigidBody.SolveStaticEquilibrium(positions, forces);

            result = result + Convert.ToString(forces[1].X) + "\r\n";
            result = result + Convert.ToString(forces[0].X) + "\r\n";
            result = result + Convert.ToString(forces[0].N) + "\r\n";
            // Math.Atan of Y/X gives between -90 and 90 degrees. When X is 0 the ratio is infinite
            // and the angle comes out as ±90.
            result = result + Convert.ToString(Math.Atan(forces[0].Y / forces[0].X) / Math.PI * 180) + "\r\n";
        }
    }
}
