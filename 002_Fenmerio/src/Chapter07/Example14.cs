/*
 * Builds a power from a force and a velocity, both along x, and appends its value in watts.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
	public class Example14
	{
		public Example14()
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
			Velocity v = new Velocity();

			Length mile = new Length();
			mile.Magnitude = 1.0;
			// 60 times the metres Unit.mileTOm gives for one mile, over 3600, turns a per-hour
			// distance into a per-second speed.
			v.X = 60.0 * Unit.mileTOm(mile)/3600.0;

			Force f = new Force();
			f.X = 0.234*Math.Pow(10,8)/35/Unit.mileTOm(mile);

			Power p = new Power(f,v);

			result += Convert.ToString(p.W);
		}

		private String result;
	}
}
