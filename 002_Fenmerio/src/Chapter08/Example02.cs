using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
    // Example 8-2
    // 
    // Speed at the bottom of a curved slide
    // A child of mass m slides without friction in a curved water slide from 
    // height h1=10.0m to h2=2.00m. What is her speed at the bottom of the 
    // slide if she starts at rest?
    public class Example02
    {
        private string result;
        private double m = 5;
        private double h = 10;
        private double y = 2;
        private double vel = 0;
        public Example02()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            // The potential energy is supplied as a function of position through the Grav method.
            Scalar.FunctionOfPosition Grav = new Scalar.FunctionOfPosition(this.Grav);

            PotentialEnergy Ug=new PotentialEnergy();
            Ug.ScalarFunctionOfPosition =Grav;

            // Initial Position
            Position position1 = new Position();
            // height h= 10 m
            position1.Y = h;
            // Final Position
            Position position2 = new Position();
            // height y=2 m
            position2.Y = y;

            Work work = new Work();
            // The work done by gravity is minus the potential change from start to end.
            work.J = -Ug.Difference(position1, position2);

            Mass mass = new Mass();
            mass.kg = m;

            // Initial velocity
            Velocity vel1 = new Velocity();
            // The starting speed is taken from the vel field, 0 m/s, since she starts at rest.
            vel1.Y = vel;
            KineticEnergy K1 = new KineticEnergy(mass, vel1);
            
            // unknow final velocity
            KineticEnergy K2 = new KineticEnergy();
            K2.VariableQ = true;
            
            // Solves the unknown K2 = K1 + W.
            FundamentalLaw.WorkEnergyTheorem(K1, work, K2);

            // The speed is recovered from K2 using the same mass.
            Velocity vel2 = new Velocity(mass, K2);
            result = result + Convert.ToString(vel2.mPERs) + "  ";

            // The closed form v = sqrt(v0² + 2g(h − y)) as a check; it holds only because Grav
            // uses the same m as the kinetic energy.
            double answer=Math.Sqrt(vel* vel + 2.0 * Constant.AccelerationOfGravity * (h-y));
            result += Convert.ToString(answer);
        }

        // Gravitational potential energy
        private Scalar Grav(Position x)
        {
            Scalar scalar = new Scalar();
            // U = m·g·y, so only the Y coordinate matters.
            scalar.Magnitude = m * Constant.AccelerationOfGravity * x.Y;

            return scalar;
        }
    }
}
