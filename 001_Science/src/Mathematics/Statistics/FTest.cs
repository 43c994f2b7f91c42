using Science.Mathematics.PeldaRa.StatisticalDescriptionOfData;
namespace Science.Mathematics.Statistics
{
	/// <summary>
	/// This is used to compute the Fishers F-Test for variance
	/// </summary>
	public class FTest
	{
		double f;
		double	prob;
		public FTest()
		{
		}
		/// <summary>
		/// The computed Fisher's F statistic
		/// </summary>
public double F{get{return f;}}
/// <summary>
/// Significance of F; small values point to different variances.
/// </summary>
public double Probability{get{return prob;}}
		/// <summary>
		/// Given the arrays data1[1..n1], data2[1..n2], this routine return the value 
		/// of f, and its significance as prob.
		/// small values of prob indicate a significant difference of distributions.
		/// </summary>
		/// <param name="data1">array of values</param>
		/// <param name="n1">number of values in dataset 1</param>
		/// <param name="data2">array of values</param>
		/// <param name="n2">number of values in dataset 2</param>
		public void ForDifferentVariance(double[] data1,int n1,double[] data2,int n2)
		{
			Ftest ft=new Ftest();
			// Counts are cast to unsigned, so negative values would wrap to huge sizes.
			ft.ftest(data1,(ulong)n1,data2,(ulong)n2);
			f=ft.F;
			prob=ft.Probability;
		}
	}
}
