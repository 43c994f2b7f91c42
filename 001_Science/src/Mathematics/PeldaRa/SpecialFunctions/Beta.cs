using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// Returns the value of the beta function B(z,w).
	/// </summary>
	internal class Beta
	{
		public Beta()
		{
		}

		public double beta(double z, double w)
		{
			Gammln gammln = new Gammln();
			// Log-gamma sums avoid overflow. For example, B(2,3) = exp(ln1 + ln2 − ln24) = 1/12.
			return Math.Exp(gammln.gammln(z)+gammln.gammln(w)-gammln.gammln(z+w));
		}
	}
}
