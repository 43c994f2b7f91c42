/*
 * Builds momenta for 1500 kg at -15.0 and at 2.60 along x, and an impulse from the two, with an
 * impact time of 0.15 s. It appends the impulse and the average force, both along x.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	public class Example04
	{
		public Example04()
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
			//Chapter09 p.261 Example04
			Mass m = new Mass();
			m.kg = 1500;
			Velocity v1 = new Velocity();
			v1.X = -15.0;//15.0 m/s in -x direction
			Velocity v2 = new Velocity();
			v2.X = 2.60;//2.60 m/s in x direction

			Momentum p1 = new Momentum(m,v1);
			Momentum p2 = new Momentum(m,v2);
			Impulse I = new Impulse(p1,p2);

			Time t = new Time();
			t.s = 0.15;
			I.ImpactTime = t;

			// As numbers, 1500 × 2.60 − 1500 × (−15.0) = 26400, and 26400 / 0.15 = 176000.
			result += Convert.ToString(I.X) + "\r\n";
			result += Convert.ToString(I.AverageForce.X) + "\r\n";
		}

		private String result;
	}
}
