using System;


namespace Science.Mathematics.PeldaRa3.FastFourierTransform
{
	/// <summary>
	/// Complete
	/// </summary>
	public class Cosft2
	{
		public Cosft2() {}

		public void cosft2(double[] y, int isign)
		{
			/*Calculates the “staggered” cosine transform of a set of n real-valued data points
			y[0..n-1]. Input quantities are n and isign, the latter equal to 1 or -1. The tansform is returned in y, replaced by its transform. This program, without
			changes, also calculates the inverse “staggered” cosine transform
			Set isign=1 to obtain the staggered cosine transform.
			Set isign=-1 to obtain the inverse transform. (If you want the inverse
			transform to have its yj normalized by 2/n, you can do that yourself.)*/
			Realft realFDT = new Realft();
			int i;
			int n = y.Length;
			double sum, sum1, y1, y2, ytemp;
			double theta, wi = 0.0, wpi, wpr, wr = 1.0;
		    double wtemp;
			// The staggered grid needs a quarter-period angle, pi/(2n), with half-sample offsets.
			theta = 0.5 * 3.141592653589793 / n;
			// c1 and s1 start at cos and sin of theta and advance by 2 theta each pass through the
			// same recurrence as wr and wi.
			double c1 = Math.Cos(theta), s1 = Math.Sin(theta);
			wpr = -2.0 * s1 * s1;
			wpi = Math.Sin(2.0 * theta);
			if (isign == 1) {
				for (i = 0; i < n / 2; i++) {
					y1 = 0.5 * (y[i] + y[(n - 1) - i]);
					// Weighting the difference by the sine of the half-offset angle makes the pair
					// symmetric enough for a real transform.
					y2 = ((s1) * (y[i] - y[(n - 1) - i]));
					y[i] = y1 + y2;
					y[(n - 1) - i] = y1 - y2;
					c1 = (wtemp = c1) * wpr - s1 * wpi + c1;
					s1 = s1 * wpr + wtemp * wpi + s1;
				}
			 realFDT.realft(y,1);
				// Rotates each complex coefficient k by angle k*pi/(2n) to undo the half-sample
				// shift.
				for (i = 2; i < n; i += 2) {
					wr = (wtemp = wr) * wpr - wi * wpi + wr;
					wi = wi * wpr + wtemp * wpi + wi;
					y1 = y[i] * wr - y[i + 1] * wi;
					y2 = y[i + 1] * wr + y[i] * wi;
					y[i] = y1;
					y[i + 1] = y2;
				}
				sum = 0.5 * y[1];
				// Odd outputs come from a running sum taken from the top down, seeded by half of
				// realft's Nyquist term.
				for (i = n - 1; i > 0; i -= 2) {
					sum1 = sum;
					sum += y[i];
					y[i] = sum1;
				}
			}
			else if (isign == -1) {
				// The inverse first undoes the running sum by differencing, taking care to keep
				// the last value before it is overwritten.
				ytemp = y[n - 1];
				for (i = n - 1; i > 2; i -= 2) 
					y[i] = y[i - 2] - y[i];
				y[1] = 2.0 * ytemp;
				for (i = 2; i < n; i += 2) {
					wr = (wtemp = wr) * wpr - wi * wpi + wr;
					wi = wi * wpr + wtemp * wpi + wi;
					y1 = y[i] * wr + y[i + 1] * wi;
					y2 = y[i + 1] * wr - y[i] * wi;
					y[i] = y1;
					y[i + 1] = y2;
				}
				realFDT.realft(y,-1);
				for (i = 0; i < n / 2; i++) {
					y1 = y[i] + y[(n - 1) - i];
					// Dividing by s1 reverses the forward sine weighting; s1 is never zero here
					// because the angles stay strictly between 0 and pi.
					y2 = (0.5 / (s1) * (y[i] - y[(n - 1) - i]));
					y[i] = 0.5 * (y1 + y2);
					y[(n - 1) - i] = 0.5 * (y1 - y2);
					c1 = (wtemp = c1) * wpr - s1 * wpi + c1;
					s1 = s1 * wpr + wtemp * wpi + s1;
				}
			}
		}
	}
}
