using System;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	internal class Splin2
	{
		double y;
		public double Y { get { return y; } }

		public Splin2()
		{
		}

		/// <summary>
		/// Bicubic spline value at (x1, x2) from the table ya and the row second derivatives y2a
		/// made by splie2: each row is interpolated at x2, then a natural spline through those m
		/// values is evaluated at x1. The value is left in Y.
		/// </summary>
		public void splin2(double[] x1a, double[] x2a, double[,] ya, double[,] y2a, int m, int n, double x1, double x2)
		{
			Spline spline = new Spline();
			Splint splint = new Splint();
			double[] row = new double[n];
			double[] row2 = new double[n];
			double[] ytmp = new double[m];
			double[] yytmp = new double[m];

			for (int j = 0; j < m; j++)
			{
				for (int k = 0; k < n; k++)
				{
					row[k] = ya[j, k];
					row2[k] = y2a[j, k];
				}
				splint.splint(x2a, row, row2, n, x2);
				yytmp[j] = splint.Y;
			}
			spline.spline(x1a, yytmp, m, 1.0e30, 1.0e30, ytmp);
			splint.splint(x1a, yytmp, ytmp, m, x1);
			y = splint.Y;
		}
	}
}
