/*
 * Makes a 10 kg rigid body, shapes it as a ring of length 5 m through SetRing, and appends the ZZ
 * component of its moment of inertia.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	public class Example05
	{
		public Example05()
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
			//Problem 6
			Mass m = new Mass();
			m.kg = 10;
			RigidBody ring = new RigidBody(m);

			Length L = new Length();
			L.m = 5;

			ring.SetRing(L);

			MomentOfInertia momentOfInertia = ring.RigidBodyMomentOfInertia;

			result += Convert.ToString(momentOfInertia.ZZ);
		}

		private String result;
	}
}
