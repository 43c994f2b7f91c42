using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
    // Example 9-13
    //
    // The center of mass of three particles
    // Three particles are located in the x-y plane as shown in Figure.
    // The 1.00 kg particle has coordinates (1.00, 1.00) m, the 2.00 kg
    // particle has coondinates (2.00, 0) m, and the 2.00 kg particle has
    // coordinates (0, 2.00) m. Find the center of mass of the system.
    public class Example13
    {
        private string result;
        public Example13()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Mass[] masses = new Mass[3];
            Position[] positions = new Position[3];
            masses[0] = new Mass();
            masses[0].kg = 1.00;
            masses[1] = new Mass();
            masses[1].kg = 2.00;
            masses[2] = new Mass();
            masses[2].kg = 2.00;
            positions[0] = new Position();
            positions[0].X = 1;
            positions[0].Y = 1;
            positions[1] = new Position();
            positions[1].X = 2;
            positions[2] = new Position();
            positions[2].Y = 2;
            
            // The mass-weighted mean of the positions; both arrays must have the same length and
            // order.
            CenterOfMass center = new CenterOfMass(masses, positions);
            result = result + Convert.ToString(center.X) + "\r\n";
            // With these inputs, X = (1·1 + 2·2)/5 = 1 m and Y = (1·1 + 2·2)/5 = 1 m.
            result = result + Convert.ToString(center.Y) + "\r\n";
            // All positions lie in the xy plane, so Z is zero.
            result = result + Convert.ToString(center.Z) + "\r\n";
        }
    }
}
