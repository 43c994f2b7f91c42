using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter16
{
	/// <summary>
	/// Example 16.5
	/// </summary>
	public class Example05
	{
		private string result;

		public Example05 ()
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
			Time t = new Time();
			t.s = 0.25;

			Length L = new Length();
			L.m = 15;

			Speed v = new Speed();
			v.mPERs = L.m/t.s;

			Mass m = new Mass();
			m.kg = 8;

			Mass M = new Mass();
			M.kg = 150;// total mass 

			Force F = new Force();
			// Force along Z is m/L times v squared: 8/15*60*60 = 1920.
			F.Z = m.kg/L.m*v.mPERs*v.mPERs;

			// Net upward acceleration is the wave force per total mass minus g; with v = 15/0.25 =
			// 60 m/s.
			double a = F.N/M.kg - Constant.AccelerationOfGravity;
			result += Convert.ToString(a);
		}
	}
}
