using System;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	/// <summary>
	/// Abscissas x[0..n-1] and weights w[0..n-1] of the n-point Gauss-Legendre rule on [x1,x2].
	/// </summary>
	class Gauleg
	{
		double EPS = 3.0e-14;

		public Gauleg()
		{
		}

		public void gauleg(double x1, double x2, double[] x, double[] w, int n)
		{
			int m, j, i;
			double z1, z, xm, xl, pp, p3, p2, p1;
			// The roots are symmetric in the interval, so only half of them are found.
			m = (n + 1) / 2;
			xm = 0.5 * (x2 + x1);
			xl = 0.5 * (x2 - x1);
			for (i = 0; i < m; i++) {
				// Starting guess for the i-th root of P_n, refined by Newton's method.
				z = Math.Cos(Math.PI * (i + 0.75) / (n + 0.5));
				do {
					p1 = 1.0;
					p2 = 0.0;
					// The recurrence gives P_n(z) in p1.
					for (j = 0; j < n; j++) {
						p3 = p2;
						p2 = p1;
						p1 = ((2.0 * j + 1.0) * z * p2 - j * p3) / (j + 1);
					}
					// pp is the derivative P_n'(z), from P_n and P_(n-1).
					pp = n * (z * p1 - p2) / (z * z - 1.0);
					z1 = z;
					z = z1 - p1 / pp;
				} while (Math.Abs(z - z1) > EPS);
				x[i] = xm - xl * z;
				x[n - 1 - i] = xm + xl * z;
				w[i] = 2.0 * xl / ((1.0 - z * z) * pp * pp);
				w[n - 1 - i] = w[i];
			}
		}
	}
}
