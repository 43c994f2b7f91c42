using System;


namespace Science.Mathematics.PeldaRa3.FastFourierTransform
{
	/// <completionstatus>
	/// Complete
	/// </completionstatus>
	public class Realft
	{
		public Realft() {}

		public void realft(double[] data, int isign)
		{
			/*Calculates the Fourier transform of a set of n real-valued data points. Replaces
			this data (which is stored in array data[0..n-1]) by the positive frequency half of
			its complex Fourier transform. The real-valued first and last components of
			the complex transform are returned as elements data[0] and data[1], respectively.
			n must be a power of 2. This routine also calculates the inverse transform of a
			complex data array if it is the transform of real data. (Result in this case must
			be multiplied by 2/n.)*/
			Four1 fft = new Four1();
			int i, i1, i2, i3, i4;
			int n = data.Length;
			double c1 = 0.5, c2, h1r, h1i, h2r, h2i;
			double wr, wi, wpr, wpi;
			double t;
			// The angle is pi over the number of complex points, n/2, so n = 16 gives pi/8.
			double theta = 3.141592653589793 / (n >> 1);
			if (isign == 1) {
				c2 = -0.5;
				fft.four1(data, 1); //Forward transform is here.
			}
			else {
				c2 = 0.5;
				theta = -theta;
			}
			t = Math.Sin(0.5 * theta);
			// The twiddle factor is advanced by the recurrence w += w*(wpr + i*wpi) with wpr = -2
			// sin^2(theta/2), which keeps rounding error smaller than multiplying by cos theta
			// directly.
			wpr = -2.0 * t * t;
			wpi = Math.Sin(theta);
			wr = 1.0 + wpr;
			wi = wpi;
			// Pairs complex element i with its mirror n/2 - i and splits them into the transforms
			// of the even and odd samples.
			for (i = 1; i < (n >> 2); i++) { //Case i=0 done separately below.
				i4 = 1 + (i3 = i + i);
				i2 = 1 + (i1 = n - i3);
				h1r = c1 * (data[i3] + data[i1]);
				h1i = c1 * (data[i4] - data[i2]);
				h2r = -c2 * (data[i4] + data[i2]);
				h2i = c2 * (data[i3] - data[i1]);
				data[i3] = h1r + wr * h2r - wi * h2i;
				data[i4] = h1i + wr * h2i + wi * h2r;
				data[i1] = h1r - wr * h2r + wi * h2i;
				data[i2] = -h1i + wr * h2i + wi * h2r;
				wr = (t = wr) * wpr - wi * wpi + wr;
				wi = wi * wpr + t * wpi + wi;
			}
			if (isign == 1) {
				// Frequency zero and the Nyquist frequency are both real, so they are packed into
				// data[0] and data[1].
				data[0] = (h1r = data[0]) + data[1]; //Squeeze first and last data together to get them all within the original storage.
				data[1] = h1r - data[1];
			}
			else {
				data[0] = c1 * ((h1r = data[0]) + data[1]);
				data[1] = c1 * (h1r - data[1]);
				// The unscrambling must come before the inverse complex transform, the reverse of
				// the forward order.
				fft.four1(data, -1); //This is the inverse transform for isign=-1.
			}
		}
	}
}
