/*
 * Makes a 10 kg rigid body and shapes it through SetRodAboutCenter with a 5 m length. It then
 * reads the moment of inertia after that call and appends its YY component.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	public class Example06
	{
		public Example06()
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
            //Problem 37
            
            Mass m = new Mass();
            m.kg = 10;
            RigidBody rod = new RigidBody(m);

            Length L = new Length();
            L.m = 5;

            rod.SetRodAboutCenter(L);

            MomentOfInertia momentOfInertia = rod.RigidBodyMomentOfInertia;

            result += Convert.ToString(momentOfInertia.YY);
        }

		private String result;
	}
}
