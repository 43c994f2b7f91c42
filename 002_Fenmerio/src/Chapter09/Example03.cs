using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	public class Example03
	{
		public Example03()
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
			//Example 9.3
			Length h = new Length();
			h.m = 200;
			
			//a falling body from hight h with a velocity v
			Velocity v = new Velocity();
			// Speed after falling from rest through h, sqrt(2*g*h).
			v.X = Math.Sqrt(2*Constant.AccelerationOfGravity*h.m);

			//The mass of the body
			Mass m = new Mass();
			m.kg = 0.05;

			Momentum p1 = new Momentum(m,v);
			Momentum p2 = new Momentum();
	
			// Order matters: impulse is the final momentum minus the initial, here stopping from
			// p1 to zero.
			Impulse I = new Impulse(p2,p1);

			result += Convert.ToString(I.kgmPERs);
		}

		private String result;
	}
}
