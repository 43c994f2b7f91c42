namespace Science.Mathematics.PeldaRa.FastFourierTransform
{
	/// <summary>
	/// The PeldaRa3 Four1 with the number of complex points nn given as ulong.
	/// </summary>
	public class Four1 : Science.Mathematics.PeldaRa3.FastFourierTransform.Four1
	{
		public Four1() {}

		public void four1(double[] data, ulong nn, int isign)
		{
			base.four1(data, (int)nn, isign);
		}
	}
}
