using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
	/// <summary>
	/// Example 11.2
	/// </summary>
	public class Example02
	{
		private string result;

		public Example02 ()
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
			Force F = new Force();
			F.X = 2;
			F.Y = 3;

			Position R = new Position();
			R.X = 4;
			R.Y = 5;

			// Torque is R cross F; with both in the XY plane only the Z part is nonzero: 4*3-5*2 =
			// 2.
			Torque tau = new Torque(R, F);
			result = Convert.ToString(tau.X) + "i+" + Convert.ToString(tau.Y) + "j+" + Convert.ToString(tau.Z) + "k";
		}
	}
}
