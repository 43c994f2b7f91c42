namespace Science.Mathematics.PeldaRa.FastFourierTransform
{
	/// <summary>
	/// Summary description for Rlft3.
	/// </summary>
	internal class Rlft3
	{
		double[,] speq;

		public double[,] Speq
		{
			get{return speq;}
		}

		public Rlft3(ulong nn1, ulong nn2) 
		{
			// speq holds the 2*nn2 values for each nn1 index.
			speq = new double[nn1,2*nn2];
		}
	} 
}
