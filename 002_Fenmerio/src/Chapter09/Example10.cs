/*
 * Builds two momenta from masses with perpendicular velocities and lets
 * FundamentalLaw.MomentumConservation fill a combined momentum for the summed mass. It then writes
 * four lines to Result: the resulting velocity's angle in degrees, its X and Y components, and its
 * speed.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	/// <summary>
	/// Example 9.10
	/// </summary>
	public class Example10
	{
		private string result;

		public Example10()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		public string Result
		{
			get
			{return result;}
		}

		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			Mass m1 = new Mass(); m1.kg = 1500;
			Velocity v1 = new Velocity(); v1.X = +25.0;
			Mass m2 = new Mass(); m2.kg = 2500;
			Velocity v2 = new Velocity(); v2.Y = +20.0;
			Momentum[] p = new Momentum[2];
			p[0] = new Momentum(m1, v1);

			p[1] = new Momentum(m2, v2);

			Mass total_m = new Mass();
			total_m.kg = m1.kg + m2.kg;

			Velocity vf = new Velocity(); vf.XVariableQ = true; vf.YVariableQ = true;
			Momentum p3 = new Momentum(total_m, vf);

			FundamentalLaw.MomentumConservation(p, p3);

			// Velocity is momentum divided by total mass. For example, if p3 holds 1500·25 = 37500
			// in X and 2500·20 = 50000 in Y, vf becomes (9.375, 12.5), and the angle line gives
			// about 53.13 degrees.
			vf.X = p3.X/total_m.kg;
			vf.Y = p3.Y/total_m.kg;

			// compute result
			result += Convert.ToString(Math.Atan(vf.Y/vf.X)*180.0/Math.PI) + "\r\n";
			result += Convert.ToString(vf.X) + "\r\n";
			result += Convert.ToString(vf.Y) + "\r\n";
			result += Convert.ToString(vf.mPERs) + "\r\n";
		}
	}
}
