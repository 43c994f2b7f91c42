namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	using System;
	/// <summary>
	/// Returns the complementary error function erfc(x) with fractional error everywhere less than 1.2 * 10^-7
	/// </summary>
	public class Erfcc
	{
		public Erfcc(){}

		public double erfcc(double x)
		{
			double t, z, erfc;
			z = Math.Abs(x);
			t = 2.0 / (2.0 + z);
			erfc = t * Math.Exp(-z * z - 1.26551223 + t * (1.00002368 + t * (0.37409196 +
			t * (0.09678418 + t * (-0.18628806 + t * (0.27886807 + t * (-1.13520398 + t * (1.48851587 +
			t * (-0.82215223 + t * 0.17087277)))))))));
			// The fit uses |x|, so negative x is handled through erfc(-x) = 2 - erfc(x).
			return (x >= 0.0 ? erfc : 2.0 - erfc);
		}
	}
}
