/*
 * Evaluates I1(x) from one of two polynomial fits, chosen by whether |x| is below 3.75, and then
 * restores the sign of x.
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// The modified Bessel function I1(x), by polynomial approximations below and above |x| = 3.75.
	/// </summary>
	class Bessi1
	{
		public Bessi1()
		{
		}

		public double bessi1(double x)
		{
			double ax, ans, y;
			if ((ax = Math.Abs(x)) < 3.75) {
				y = x / 3.75;
				y *= y;
				ans = ax * (0.5 + y * (0.87890594 + y * (0.51498869 + y * (0.15084934
					+ y * (0.2658733e-1 + y * (0.301532e-2 + y * 0.32411e-3))))));
			} else {
				// Above 3.75 the polynomial is in 3.75/|x| and is scaled by exp(|x|)/sqrt(|x|).
				y = 3.75 / ax;
				ans = 0.2282967e-1 + y * (-0.2895312e-1 + y * (0.1787654e-1 - y * 0.420059e-2));
				ans = 0.39894228 + y * (-0.3988024e-1 + y * (-0.362018e-2
					+ y * (0.163801e-2 + y * (-0.1031555e-1 + y * ans))));
				ans *= (Math.Exp(ax) / Math.Sqrt(ax));
			}
			// I1 is odd, so both fits work on |x|; for example, x = -1 returns -I1(1).
			return x < 0.0 ? -ans : ans;
		}
	}
}
