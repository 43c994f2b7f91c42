using System;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	internal class Splie2
	{
		public Splie2()
		{
		}

		/// <summary>
		/// For the m×n table ya on the grid x1a[0..m-1] × x2a[0..n-1], fills y2a with the second
		/// derivatives of natural cubic splines taken along each row (the x2 direction), for splin2.
		/// x1a is not used here.
		/// </summary>
		public void splie2(double[] x1a, double[] x2a, double[,] ya, int m, int n, double[,] y2a)
		{
			Spline spline = new Spline();
			double[] row = new double[n];
			double[] y2 = new double[n];

			for (int j = 0; j < m; j++)
			{
				for (int k = 0; k < n; k++) row[k] = ya[j, k];
				spline.spline(x2a, row, n, 1.0e30, 1.0e30, y2);
				for (int k = 0; k < n; k++) y2a[j, k] = y2[k];
			}
		}
	}
}
