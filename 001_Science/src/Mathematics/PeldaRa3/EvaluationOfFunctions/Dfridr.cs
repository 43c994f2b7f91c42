using System;

using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
	/// <summary>
	/// Complete
	/// </summary>
	public class Dfridr
	{
		/// <summary>
		/// Each step divides the step size by CON, and the error of a central difference scales
		/// with h^2, so the extrapolation factor is CON2.
		/// </summary>
		double CON = 1.4;
		double CON2 = 1.4 * 1.4;
		double BIG = NumericLimits.MAX();
		int NTAB = 10;

		double SAFE = 2.0;

		double err;

		public Dfridr()
		{
		}

		public double Error
		{
			get
			{
				return err;
			}
		}

		public double dfridr(Function.ToLastType<double, double> func, double x, double h)
		{
			/*Returns the derivative of a function func at a point x by Ridders’ method of polynomial
				extrapolation. The value h is input as an estimated initial stepsize; it need not be small, but
				it should be an increment in x over which func changes substantially. An estimate of the
				error in the derivative is returned in err.*/
			int i, j;
			double errt, fac, hh, ans = 0.0;
			double[,] a = new double[NTAB, NTAB];
			// The message does not stop execution; a zero h then goes on to divide by zero.
			if (h == 0.0) {
				try {
					throw new Exception();
				} catch (Exception) {
					MessageBox.Show("h must be nonzero in dfridr.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			hh = h;
			a[0, 0] = (func(x + hh) - func(x - hh)) / (2.0 * hh);
			err = BIG;
			for (i = 1; i < NTAB; i++) {
				hh /= CON;
				a[0, i] = (func(x + hh) - func(x - hh)) / (2.0 * hh);
				fac = CON2;
				for (j = 1; j <= i; j++) {
					// Neville-style extrapolation: column j removes the error term of order h^(2j)
					// using the two entries next to it.
					a[j, i] = (a[j - 1, i] * fac - a[j - 1, i - 1]) / (fac - 1.0);
					fac = CON2 * fac;
					errt = Math.Max(Math.Abs(a[j, i] - a[j - 1, i]), Math.Abs(a[j, i] - a[j - 1, i - 1]));
					// Keeps the answer with the smallest error estimate seen so far, not
					// necessarily the last one.
					if (errt <= err) {
						err = errt;
						ans = a[j, i];
					}
				} /*Quit early if the higher order is worse by a significant factor SAFE.*/
				// Once higher orders start to diverge by more than SAFE times the best error,
				// further extrapolation only adds rounding noise.
				if (Math.Abs(a[i, i] - a[i - 1, i - 1]) >= SAFE * err) {
					return ans;
				}
			}
			return ans;
		}
	}
}
