namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
	/// <summary>
	/// Quadrature weights wghts[0..n-1] on the grid 0, h, ..., (n-1)h for a kernel given through
	/// its moments: kermom(m, y) returns the indefinite integrals up to y of s^k times the
	/// kernel, k = 0..m-1. Each block of four points is integrated with the cubic through them.
	/// </summary>
	class Wwghts
	{
		public Wwghts()
		{
		}

		public void wwghts(double[] wghts, int n, double h, Function.IntDoubleToDoubleA kermom)
		{
			int j, k;
			double[] wold, wnew, w = new double[4];
			double hh, hi, c, fac, a, b;
			hh = h;
			hi = 1.0 / hh;
			for (j = 0; j < n; j++) wghts[j] = 0.0;
			wold = kermom(4, 0.0);
			if (n >= 4) {
				b = 0.0;
				for (j = 0; j < n - 3; j++) {
					c = j;
					a = b;
					b = a + hh;
					// The last block runs to the end of the grid.
					if (j == n - 4) b = (n - 1) * hh;
					wnew = kermom(4, b);
					// Moments of s/h over [a,b].
					for (fac = 1.0, k = 0; k < 4; k++, fac *= hi)
						w[k] = (wnew[k] - wold[k]) * fac;
					// Integrals of the Lagrange cubics through the points c, c+1, c+2, c+3.
					wghts[j] += (((c + 1.0) * (c + 2.0) * (c + 3.0) * w[0]
						- (11.0 + c * (12.0 + c * 3.0)) * w[1] + 3.0 * (c + 2.0) * w[2] - w[3]) / 6.0);
					wghts[j + 1] += ((-c * (c + 2.0) * (c + 3.0) * w[0]
						+ (6.0 + c * (10.0 + c * 3.0)) * w[1] - (3.0 * c + 5.0) * w[2] + w[3]) * 0.5);
					wghts[j + 2] += ((c * (c + 1.0) * (c + 3.0) * w[0]
						- (3.0 + c * (8.0 + c * 3.0)) * w[1] + (3.0 * c + 4.0) * w[2] - w[3]) * 0.5);
					wghts[j + 3] += ((-c * (c + 1.0) * (c + 2.0) * w[0]
						+ (2.0 + c * (6.0 + c * 3.0)) * w[1] - 3.0 * (c + 1.0) * w[2] + w[3]) / 6.0);
					wold = wnew;
				}
			} else if (n == 3) {
				wnew = kermom(3, hh + hh);
				w[0] = wnew[0] - wold[0];
				w[1] = hi * (wnew[1] - wold[1]);
				w[2] = hi * hi * (wnew[2] - wold[2]);
				wghts[0] = w[0] - 1.5 * w[1] + 0.5 * w[2];
				wghts[1] = 2.0 * w[1] - w[2];
				wghts[2] = 0.5 * (w[2] - w[1]);
			} else if (n == 2) {
				wnew = kermom(2, hh);
				wghts[1] = hi * (wnew[1] - wold[1]);
				wghts[0] = wnew[0] - wold[0] - wghts[1];
			}
		}
	}
}
