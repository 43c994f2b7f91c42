using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
    // Example 7-1
    //
    // Work done by a constant force
    // Calculate the work done by a constant force = 50 N for a displacement of 3.00 m. The 
    // angle between force and horizontal is 30.0 degree.
    public class Example01
    {
        private string result;
        public Example01()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Force F= new Force();
            // The force is split into components at 30° so the dot product gives F·d·cosθ.
            F.X = 50 * Math.Cos(30.0 / 180.0 * Math.PI);
            F.Y = 50 * Math.Sin(30.0 / 180.0 * Math.PI);

            Displacement displacement = new Displacement();
            displacement.X = 3.00;

            // W = 50·cos30°·3, about 129.9 J.
            Work work = new Work(F, displacement);
            result += Convert.ToString(work.J);
        }
    }
}
