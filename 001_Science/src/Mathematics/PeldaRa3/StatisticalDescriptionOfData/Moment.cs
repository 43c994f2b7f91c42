using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	/// <summary>
	/// Given array of data[n], returns mean in ave, average deviation in adev, standard deviation in sdev, variance in var, skewness in skew and kurtosis in curt.
	/// </summary>
	public class Moment
	{
		private double ave;
		private double adev;
		private double sdev;
		private double var;
		private double skew;
		private double curt;

		/// <summary>
		/// The mean (X-bar) of the array data[0...n-1].
		/// </summary>
		public double Average
		{
			get
			{
				return this.ave;
			}
		}
		/// <summary>
		/// The average deviation of the array data[0...n-1].
		/// </summary>
		public double AverageDeviation
		{
			get
			{
				return this.adev;
			}
		}
		/// <summary>
		/// The standard deviation of the array data[0...n-1].
		/// </summary>
		public double StandardDeviation
		{
			get
			{
				return this.sdev;
			}
		}
		/// <summary>
		/// The variance of the array data[0...n-1].
		/// </summary>
		public double Variance
		{
			get
			{
				return this.var;
			}
		}
		/// <summary>
		/// The skewness of the array data[0...n-1].
		/// </summary>
		public double Skewness
		{
			get
			{
				return this.skew;
			}
		}
		/// <summary>
		/// The kurtosis of the array data[0...n-1].
		/// </summary>
		public double Kurtosis
		{
			get
			{
				return this.curt;
			}
		}

		/// <summary>
		/// Given array of data[0...n-1], returns its mean as ave,
		/// average deviation as adev, standard deviation sdev,
		/// variance var, skewness skew, and kurtosis curt.
		/// </summary>
		public Moment()
		{
		}

		/// <summary>
		/// Given an array of data[0...n-1].
		/// </summary>
		/// <param name="data">Input array of data</param>
		public void moment(double[] data)
		{
			int j,n = data.Length;
			double ep=0.0,s,p;
			// Only a message is shown here, and the computation still goes on. With n=1 the
			// variance divides by zero, and with n=0 the mean is NaN.
			if (n <= 1)
			{
				try{ 
					throw new Exception(); 
				}
				catch(Exception)
				{ 
					MessageBox.Show("n must be at least 2 in moment", "Invalid method",
						MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			}
			s=0.0; for (j=1;j<=n;j++) s += data[j-1];
			ave=s/n;
			adev=skew=var=curt=0.0;
			for (j=1;j<=n;j++) 					// second pass to get the moments
			{
				// s is reused here as each deviation from the mean, and p builds the powers 2, 3
				// and 4 of that deviation.
				adev += Math.Abs(s=data[j-1]-ave);
				var += (p=s*s);
				skew += (p *= s);
				curt += (p *= s);
			}
			adev /= n;
			// ep is never accumulated, so the correction term is zero here and var is just the sum
			// of squares over n-1.
			var=(var-ep*ep/n)/(n-1);				// corrected two-pass formula
			sdev=Math.Sqrt(var);
			if (var!=0.0)
			{
				skew /= (n*var*sdev);
				// Subtracting 3 gives the excess kurtosis, which is zero for a normal
				// distribution.
				curt=(curt/(n*var*var)-3.0);
			}
			else
			{
				// When the variance is zero, skew and curt keep their raw sums, which are zero
				// because every deviation is zero.
				try{ 
					throw new Exception(); 
				}
				catch(Exception)
				{ 
					MessageBox.Show("No skew/kurtosis when variance = 0 (in moment)", "Invalid method",
						MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			}
		}
	}
}
