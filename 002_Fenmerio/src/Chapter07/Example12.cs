using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
    // Example 7-12
    //
    // Mechanical power output of an elevator motor
    //
    // An elevator car of mass 1 800 kg is moving upward at a constant speed
    // of 3.00 m/s. 
    // (a) Find the power delivered to the elevator car by the cable. (b) Assume
    // that a constant frictional force of 4 000 N is exerted on the top of the 
    // car and neglect all other sources of friction. What power in watts must 
    // be delivered to the car by the cable?
    public class Example12
    {
        private string result;
        public Example12()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Mass m = new Mass();
            m.kg = 1800;

            Force force = new Force();
            // Fd=4000N
            force.Y = 4000 + m.kg * Constant.AccelerationOfGravity;

            Velocity vel = new Velocity();
            vel.Y = 3.00;

            // P = F·v = (4000 + 1800g)·3, about 64.9 kW with g = 9.8.
            Power power = new Power(force, vel);
            result = result + Convert.ToString(power.W) + "  ";

            // Part (a) is left to the book.
            result += "Read the book";
        }
    }
}
