/*
 * Adds a Y velocity of 10 to an X velocity of 5 through Vector addition, and appends the Norm of
 * the sum to result as text on every Compute call.
 */
using System;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter04
{
    // Example 4-10
    public class Example10
    {
        private string result;
        public Example10()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Velocity vel = new Velocity();
            vel.Y = 10;

            Velocity vel2 = new Velocity();
            vel2.X = 5;

            Vector vel3 = (Vector)vel + vel2;

            result += Convert.ToString(vel3.Norm);
        }
    }
}
