using System;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// The Metropolis criterion: true with probability min(1, exp(-de/t)).
	/// </summary>
	class Metrop
	{
		Science.Mathematics.PeldaRa.RandomNumbers.Ran1 ran1 = new Science.Mathematics.PeldaRa.RandomNumbers.Ran1();

		public Metrop()
		{
		}

		public bool metrop(double de, double t)
		{
			return (de < 0.0) || (ran1.ran1() < Math.Exp(-de / t));
		}
	}
}
