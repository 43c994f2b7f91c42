using System;


namespace Science.Mathematics.PeldaRa3.FastFourierTransform
{
	/// <summary>
	/// Complete
	/// </summary>
	public class Cosft1
	{
		public Cosft1() {}

		public void cosft1(double[] y)
		{
			/*Calculates the cosine transform of a set of n + 1 real-valued data points stored
			in array y[0..n]. The number n must be a power of 2. On exit y is replaced by its
			transform. This program, without changes, also calculates the inverse cosine transform, but in this case the output array should be multiplied by 2/n.*/
			Realft realFDT = new Realft();
			int j;
			// The input holds n + 1 points, so y.Length must be one more than a power of two, for
			// example 17 for n = 16.
			int n = y.Length - 1;
			double sum, y1, y2;
			double theta, wi = 0.0, wr = 1.0, wpi, wpr, wtemp;
			double[] yy = new double[n];
			theta = 3.141592653589793 / (double)n;
			wtemp = Math.Sin(0.5 * theta);
			wpr = -2.0 * wtemp * wtemp;
			wpi = Math.Sin(theta);
			// sum gathers the odd-index coefficient y[1], which realft does not give directly.
			sum = 0.5 * (y[0] - y[n]);
			yy[0] = 0.5 * (y[0] + y[n]);
			for (j = 1; j < n / 2; j++) {
				wr = (wtemp = wr) * wpr - wi * wpi + wr;
				wi = wi * wpr + wtemp * wpi + wi;
				y1 = 0.5 * (y[j] + y[n - j]);
				y2 = (y[j] - y[n - j]);
				yy[j] = y1 - wi * y2;
				yy[n - j] = y1 + wi * y2;
				sum += wr * y2;
			}
			// The midpoint has sin(pi/2) = 1 and its mirror is itself, so it is copied without
			// mixing.
			yy[n / 2] = y[n / 2];
			realFDT.realft(yy, 1);
			for (j = 0; j < n; j++) y[j] = yy[j];
			// realft leaves the Nyquist term in slot 1; it is moved to y[n] before slot 1 is
			// overwritten by sum.
			y[n] = y[1];
			y[1] = sum;
			// Odd coefficients come from a running sum seeded by y[1].
			for (j = 3; j < n; j += 2) {
				sum += y[j];
				y[j] = sum;
			}
		}
	}
}
