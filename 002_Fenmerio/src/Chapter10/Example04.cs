using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
    // Example 10-4
    //
    // Rotation of the balls at the ends of a baton
    // About the axis parallel to the stick
    // A light rod of length 2.00 m has four particles attached
    // to each of its ends. The particles are labeled 1 through 4.
    // (a) Determine the moment of inertia of the assembly
    // about the y axis in the figure 
    // (b) Find the kinetic energy of the assembly of particles 
    // if it is rotating about the y axis with an angular 
    // speed of 3.00 rad/s (c) Calculate the moment of inertia of the 
    // assembly about the z axis that runs parallel to the y axis 
    // through the center of the rod.
    // (d) What is the new kinetic energy?
    public class Example04
    {
        private string result;
        public Example04()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Mass[] masses = new Mass[4];
            masses[0] = new Mass();
            masses[0].kg = 10.0;
            masses[1] = new Mass();
            masses[1].kg = 3.00;
            masses[2] = new Mass();
            masses[2].kg = 10.0;
            masses[3] = new Mass();
            masses[3].kg = 3.00;

            Position[] positions = new Position[4];
            positions[0] = new Position();
            // Masses of 10 kg sit at x = ±2 and masses of 3 kg at y = ±7, all in the xy plane.
            positions[0].X = 2.00;
            positions[1] = new Position();
            positions[1].Y = 7.00;
            positions[2] = new Position();
            positions[2].X = -2.00;
            positions[3] = new Position();
            positions[3].Y = -7.00;

            // The inertia tensor of the point masses about the origin.
            MomentOfInertia I = new MomentOfInertia(masses, positions);
            // YY component
            result = result + Convert.ToString(I.YY) + "\r\n";

            AngularVelocity O = new AngularVelocity();
            O.Y = 3.00;

            // kinetic energy
            KineticEnergy K = new KineticEnergy(I, O);
            // K = ½ωᵀIω; only the 10 kg particles lie off the y axis, so Iyy = 2·10·4 = 80 and K =
            // ½·80·9 = 360 J.
            result = result + Convert.ToString(K.J) + "\r\n";

            // ZZ component
            result = result + Convert.ToString(I.ZZ) + "\r\n";

            // kinetic energy2
            AngularVelocity O2 = new AngularVelocity();
            // Izz counts every particle: 80 + 2·3·49 = 374 kg·m²; with ω = 6, K = ½·374·36 = 6732
            // J.
            O2.Z = 6.00;
            KineticEnergy K2 = new KineticEnergy(I, O2);
            result = result + Convert.ToString(K2.J) + "\r\n";
        }
    }
}
