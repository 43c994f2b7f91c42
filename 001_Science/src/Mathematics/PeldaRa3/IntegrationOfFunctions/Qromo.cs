using Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation;
using System.Windows.Forms;
using System;

namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{

	/// <summary>
	/// Returns integral of function func from a to b, by Romberg's method using an open-type integrator
	/// of which the j-th degenerates to the extended midpoint rule implemented in m.
	/// Parameters K and EPS are set equal to 5 and the desired fractional accuracy, respectively.
	/// </summary>
	public class Qromo
	{
		public Qromo()
		{}

		public double qromo(Function.ToLastType<double, double> func, double a, double b)
		{
			return qromo(func, a, b, 3.0E-9);
		}

		public double qromo(Function.ToLastType<double, double> func, double a, double b, double eps)
		{
			// Extrapolation starts once K = 5 midpoint estimates exist and stops after JMAX = 14;
			// if it never converges, a dialog is shown and an exception is thrown.
			int JMAX = 14, JMAXP = JMAX + 1, K = 5;
			double[] h = new double[JMAXP], s = new double[JMAX];

			Midpnt m = new Midpnt(func, a, b);
			Poly_interp p = new Poly_interp(h, s, K);
			h[0] = 1.0;
			for (int j = 1; j <= JMAX; j++)
			{
				s[j - 1] = m.next();
				if (j >= K)
				{
					double ss = p.rawinterp(j - K, 0.0);
					if (Math.Abs(p.dy) <= eps * Math.Abs(ss)) return ss;
				}
				// Each new estimate is treated as a threefold step reduction, so the squared-step
				// abscissa shrinks by 9.
				h[j] = h[j - 1] / 9.0;
			}
			try { throw new System.Exception(); }
			catch (System.Exception) { MessageBox.Show("Too many steps in routing qromo", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); throw; };
		}
	}
}
