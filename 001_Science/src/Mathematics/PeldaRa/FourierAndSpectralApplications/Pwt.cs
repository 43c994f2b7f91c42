namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	/// <summary>
	/// One level of the partial wavelet transform of a[0..n-1] used by Wtn, with the
	/// 4-coefficient Daubechies filter of Daub4.
	/// </summary>
	internal class Pwt
	{
		public Pwt()
		{
		}

		public void pwt(double[] a, ulong n, int isign)
		{
			Daub4 daub4 = new Daub4();
			daub4.daub4(a, n, isign);
		}
	}
}
