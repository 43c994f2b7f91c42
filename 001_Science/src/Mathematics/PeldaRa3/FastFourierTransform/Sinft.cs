using System;


namespace Science.Mathematics.PeldaRa3.FastFourierTransform
{
	/// <summary>
	/// Complete
	/// </summary>
	public class Sinft
	{
		public Sinft() {}

		public void sinft(double[] y)
		{
			/*Calculates the sine transform of a set of n real-valued data points stored in
			array y[0..n-1]. The number n must be a power of 2. On exit y is replaced
			by its transform. This program, without changes, also calculates the inverse
			sine transform, but in this case the output array should be multiplied by 2/n.*/
			int j;
			int n = y.Length;
			double sum, y1, y2;
			double theta, wi = 0.0, wr = 1.0, wpi, wpr;
			theta = 3.141592653589793 / (double)n;
			double t;
			t = Math.Sin(0.5 * theta);
			wpr = -2.0 * t * t;
			wpi = Math.Sin(theta);
			// The sine transform ignores y[0]; setting it to zero builds the auxiliary odd array
			// that realft turns into the sine transform.
			y[0] = 0.0;
			for (j = 1; j < (n >> 1) + 1; j++) {
				wr = (t = wr) * wpr - wi * wpi + wr;
				wi = wi * wpr + t * wpi + wi;
				y1 = wi * (y[j] + y[n - j]);
				y2 = 0.5 * (y[j] - y[n - j]);
				y[j] = y1 + y2;
				y[(n - j)] = y1 - y2;
			}
			/*Calculate the sine transform by calling realft*/
			Realft realFDT = new Realft();
			realFDT.realft(y, 1);
			// After realft, even slots hold the cosine sums and odd slots the sine sums; the
			// running sum over the odd slots recovers the sine coefficients.
			y[0] *= 0.5;
			// y[1] held the Nyquist term, which is not needed, so it is reset to start the running
			// sum.
			sum = y[1] = 0.0;
			for (j = 0; j < n - 1; j += 2) {
				sum += y[j];
				y[j] = y[j + 1];
				y[j + 1] = sum;
			}
		}
	}
}
