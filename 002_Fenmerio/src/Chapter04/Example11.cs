/*
 * Finds an angle in degrees whose sine is the velocity's x value over 10; 5.0 gives Asin(0.5),
 * which is 30 degrees, appended to the result.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter04
{
	public class Example11
	{
		public Example11()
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
			//Find a bullets initial angle
			Velocity v = new Velocity();
			v.X = 5.0;

			double angle = Math.Asin(v.X/10.0)*180.0/Math.PI;

			result += Convert.ToString(angle);

		}

		private String result;
	}
}
