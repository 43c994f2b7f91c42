/*
 * Scales by the larger magnitude, so only a ratio no greater than 1 is ever squared.
 */
using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// sqrt(a^2 + b^2) without destructive overflow or underflow.
	/// </summary>
	class Pythag
	{
		public Pythag()
		{
		}

		public double pythag(double a, double b)
		{
			double absa = Math.Abs(a), absb = Math.Abs(b);
			// Example: a=3, b=4 takes the else branch, 4*sqrt(1+0.5625) = 5; both zero return 0
			// without dividing.
			if (absa > absb) return absa * Math.Sqrt(1.0 + (absb / absa) * (absb / absa));
			else return (absb == 0.0 ? 0.0 : absb * Math.Sqrt(1.0 + (absa / absb) * (absa / absb)));
		}
	}
}
