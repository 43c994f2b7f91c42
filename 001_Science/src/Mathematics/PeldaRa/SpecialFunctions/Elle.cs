using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// Computes the integral E(phi, k). phi can have any range, but k must be in the range 0 ≤ k ≤ 1.
	/// </summary>
	internal class Elle
	{
		public Elle()
		{
		}

		/// <summary>
		/// Phi is in radians. The code needs ak·sin(phi) in [−1, 1] so that q ≥ 0.
		/// </summary>
		public double elle(double phi, double ak)
		{
			Rd rd = new Rd();
			Rf rf = new Rf();

			double s, cc, q;
			s = Math.Sin(phi);
			cc=Math.Cos(phi)*Math.Cos(phi);
			q = (1.0-s*ak)*(1.0+s*ak);
			// Legendre form through Carlson integrals: E = s·RF(cos², q, 1) − (s·k)²·s·RD(cos², q,
			// 1)/3.
			return s*(rf.rf(cc,q,1.0)-(s*ak)*(s*ak)*rd.rd(cc,q,1.0)/3.0);
		}
	}
}
