using Science.Mathematics.PeldaRa3.RandomNumbers;
using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{

	/// <summary>
	/// Deviates from an exponential distribution with probability density p(x) dx = beta exp(-beta x) dx, using
	/// a supplied uniform deviate generator.
	/// </summary>
	public class Expondev:Ran{
		private double beta;
		public Expondev(double bbeta, ulong i):base(i)
		{
			beta = bbeta;
		}
		public double dev()
		{
			double u;
			do {
				u = doub();
			} while (u == 0.0); // Avoid log(0).
			// u = e^-1 gives 1/beta; smaller u gives larger deviates.
			return - System.Math.Log(u) / beta;
		}
	}
}
