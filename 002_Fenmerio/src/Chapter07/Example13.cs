/*
 * Builds the kinetic energy of 800 kg moving at 27.0 along x and appends its joule value divided
 * by 0.18, then 1.3, then 10^8, in that order.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
	public class Example13
	{
		public Example13()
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
			//Ship speed up in 3 min
			Mass m = new Mass();
			m.kg = 800;

			Velocity v = new Velocity();
			v.X = 27.0;

			KineticEnergy k = new KineticEnergy(m,v);

			result += Convert.ToString(k.J/0.18/1.3/Math.Pow(10,8));
		}

		private String result;
	}
}
