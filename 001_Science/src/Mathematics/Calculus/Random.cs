/*
 * Draws doubles in [0, 1) and bounded integers from one System.Random, seeded from the clock or
 * from a given seed for repeatable sequences.
 */
using System;

namespace Science.Mathematics.Calculus
{
	/// <summary>
	/// Summary description for Random.
	/// </summary>
	public class Random
	{
		#region Data fields
		System.Random ran;
		#endregion

		#region Constructor
		public Random()
		{
			ran = new System.Random();
		}
		public Random(int seed)
		{
			ran = new System.Random(seed);
		}
		#endregion

		#region Methods
		public double GenerateRealBetween0and1()
		{
			return ran.NextDouble();
		}
		public int GenerateInteger(int from, int to)
		{
			// System.Random.Next includes from and excludes to, so (1, 7) yields 1 through 6.
			return ran.Next(from,to);
		}
		#endregion
	}
}
