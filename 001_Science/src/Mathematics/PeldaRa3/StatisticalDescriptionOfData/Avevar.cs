namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	/// <summary>
	/// Returns the mean in "Average" and the variance in "Variance" of the n-element array data[]
	/// </summary>
	public class Avevar
	{
		private double ave;
		private double var;

		/// <summary>
		/// Computes the mean and variance of the array data[0...n-1].
		/// 
		/// Computes the mean and the variance of the array data[0...n-1]. 
		/// Returned in state variable ave and var, respectively.
		/// </summary>
		public Avevar()
		{
		}

		/// <summary>
		/// The mean of the array data[0...n-1]
		/// </summary>
		public double Average
		{
			get
			{
				return this.ave;
			}
		}
		/// <summary>
		/// The variance of the array data[0...n-1]
		/// </summary>
		public double Variance
		{
			get
			{
				return this.var;
			}
		}		
	
		/// <summary>
		/// Given array data[0...n-1].
		/// Calculated mean stored as ave.var gives variance.
		/// </summary>
		/// <param name="data">Input array of data[0...n-1]</param>
		public void avevar(double[] data)
		{
			int i;
			// An empty array gives NaN, and a single element divides by n-1 = 0.
			int n=data.Length;
		
			double t,s;

			ave=0.0;
			for(i=0;i<n;i++) ave += data[i];
			ave /= n;	//		mean

			var=s=0.0;
			for(i=0;i<n;i++)
			{
				t = data[i]-ave;
				// In exact arithmetic s is zero. Subtracting s*s/n corrects for rounding in the
				// mean (corrected two-pass formula), and the result is divided by n-1 for the
				// unbiased variance.
				s += t;
				var += t*t;
			}
			var=(var-s*s/n)/(n-1);
		}
	}
}
