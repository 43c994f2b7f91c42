using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter16
{
	/// <summary>
	/// Example 16.4
	/// </summary>
	public class Example04
	{
		private string result;

		public Example04 ()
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
			Mass m = new Mass();
			m.kg = 0.3;
			Length d = new Length();
			d.m = 6;
			Force F = new Force();
			// Tension is the weight of a 2 kg hanging mass.
			F.Z = 2*Constant.AccelerationOfGravity;

			double v = Wave.SpeedOfWaveOnString(F, m, d);

			result += Convert.ToString(v);
		}
	}
}
