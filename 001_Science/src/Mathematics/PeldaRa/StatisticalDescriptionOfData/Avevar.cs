using System;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	/// <summary>
	/// The PeldaRa3 Avevar over the first n elements of data; the results are read through
	/// Average and Variance.
	/// </summary>
	public class Avevar : Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData.Avevar
	{
		public Avevar() {}

		public void avevar(double[] data, ulong n)
		{
			double[] d = new double[n];
			Array.Copy(data, d, (long)n);
			avevar(d);
		}
	}
}
