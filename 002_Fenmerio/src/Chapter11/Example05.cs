using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
    // Example 11-5
    //
    // Rotational kinetic energy of a baseball 
    // 
    // Calculate the rotational kinetic energy of a 6.00 kg ball
    // 12.0 cm in diameter, as it rolls along the ground with a    
    // constant angular speed of 62.8 rad/s.
    public class Example05
    {
        private string result;
        public Example05()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Mass ball = new Mass();
            ball.kg = 6.00;
            RigidBody baseball = new RigidBody(ball);
            Length radius = new Length();
            radius.m = 0.120 / 2.0;
            // Sets the moment of inertia for a solid sphere of the given mass and radius.
            baseball.SetSphere(radius);

            // angular velocity
            AngularVelocity angularVelocity = new AngularVelocity();
            // 20π rad/s is about 62.8 rad/s, about the z axis.
            angularVelocity.Z = 20.0 * Math.PI;

            // angular momentum
            AngularMomentum angularMomentum = new AngularMomentum(baseball.RigidBodyMomentOfInertia, angularVelocity);
            // Only the z component is output, since the angular velocity lies along z.
            result += Convert.ToString(angularMomentum.Z);
        }
    }
}
