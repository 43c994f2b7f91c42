using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter14
{
	/// <summary>
	/// Example 14.3
	/// </summary>
	public class Example03
	{
		private string result;

		public Example03 ()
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
			Pressure p0 = new Pressure(); p0.atm = 1;// pressure at top
			result += Convert.ToString(p0.Pa) + "\r\n";

			Density rho = new Density();
			rho.kgPERmCUBE = 1000;
			Fluid water = new Fluid(rho);
			Length h = new Length();
			h.m = 5;// depth

			// Gauge pressure: subtracting the surface pressure leaves ρgh.
			double dp = water.PressureAtDepth(h).Pa - p0.Pa;// pressure difference
			result += Convert.ToString(dp) + "\r\n";
		}
	}
}
