/*
 * Builds two spheres of equal mass with radii 1e7 m and 3e3 m. It appends a time: the ratio of
 * their ZZ moments, divided by a fixed angular speed along z, times 2π.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
	public class Example07
	{
		public Example07()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
            //Problem 57
            
            Mass m = new Mass();
            m.kg = 108;

            Length R = new Length();
            R.m = 1e7;
            Length r = new Length();
            r.m = 3e3;

            RigidBody BigSphere = new RigidBody(m);
            BigSphere.SetSphere(R);
            // Both spheres are given the same Mass object m, so editing m.kg affects both.
            RigidBody SmallSphere = new RigidBody(m);
            SmallSphere.SetSphere(r);

            AngularVelocity omegaI = new AngularVelocity();
            omegaI.Z = 2.42406840554768E-06;

            Time t = new Time();
            t.s = (SmallSphere.RigidBodyMomentOfInertia.ZZ / BigSphere.RigidBodyMomentOfInertia.ZZ) / omegaI.Z * 2 * Math.PI;

            result += Convert.ToString(t.s);
        }

		private String result;
	}
}
