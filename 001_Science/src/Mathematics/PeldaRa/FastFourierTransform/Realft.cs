using System;

namespace Science.Mathematics.PeldaRa.FastFourierTransform
{
	/// <summary>
	/// The PeldaRa3 Realft with the length given explicitly: only data[0..n-1] is transformed,
	/// so callers may pass a longer array (Cosft1 passes n+1 samples).
	/// </summary>
	public class Realft : Science.Mathematics.PeldaRa3.FastFourierTransform.Realft
	{
		public Realft() {}

		public void realft(double[] data, ulong n, int isign)
		{
			if ((ulong)data.Length == n)
			{
				realft(data, isign);
				return;
			}
			double[] d = new double[n];
			Array.Copy(data, d, (long)n);
			realft(d, isign);
			Array.Copy(d, data, (long)n);
		}
	}
}
