using Science.Mathematics.PeldaRa.FastFourierTransform;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	/// <summary>
	/// Transforms the two real arrays data1[0..n-1] and data2[0..n-1] with one complex FFT of
	/// length n (a power of 2). Fft1 and Fft2 hold the two full complex transforms, real and
	/// imaginary parts interleaved, each of length 2n.
	/// </summary>
	internal class Twofft
	{
		double[] fft1, fft2;

		public Twofft(ulong n)
		{
			fft1 = new double[2 * n];
			fft2 = new double[2 * n];
		}

		public double[] Fft1 { get { return fft1; } }
		public double[] Fft2 { get { return fft2; } }

		public void twofft(double[] data1, double[] data2, ulong n)
		{
			Four1 four1 = new Four1();
			ulong j, nj;
			double hr, hi, gr, gi;
			fft1 = new double[2 * n];
			fft2 = new double[2 * n];
			// data1 goes into the real parts and data2 into the imaginary parts.
			for (j = 0; j < n; j++) {
				fft1[2 * j] = data1[j];
				fft1[2 * j + 1] = data2[j];
			}
			four1.four1(fft1, n, 1);
			fft2[0] = fft1[1];
			fft1[1] = fft2[1] = 0.0;
			// With H the transform of the packed array, F1(j) = (H(j) + conj H(n-j))/2 and
			// F2(j) = (H(j) - conj H(n-j))/(2i); the values at n-j are the conjugates.
			for (j = 1; j <= n / 2; j++) {
				nj = n - j;
				hr = fft1[2 * j];
				hi = fft1[2 * j + 1];
				gr = fft1[2 * nj];
				gi = fft1[2 * nj + 1];
				fft1[2 * j] = fft1[2 * nj] = 0.5 * (hr + gr);
				fft1[2 * j + 1] = 0.5 * (hi - gi);
				fft1[2 * nj + 1] = -fft1[2 * j + 1];
				fft2[2 * j] = fft2[2 * nj] = 0.5 * (hi + gi);
				fft2[2 * j + 1] = 0.5 * (gr - hr);
				fft2[2 * nj + 1] = -fft2[2 * j + 1];
			}
		}
	}
}
