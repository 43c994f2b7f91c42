using Science.Mathematics.PeldaRa3.FastFourierTransform;

namespace Science.Mathematics.PeldaRa3.FourierAndSpectralApplications
{
	public class Correl
	{
		private double[] ans;

		public double[] Answer
		{ get { return ans; } }
		
		public Correl()
		{
		}

		public void correl(double[] data1, double[] data2)
		{
			//Compute the correlation of two real data sets data1[1..n] and data2[1..n] (including any user-supplied zero padding).
			//n MUST be an integer power of two.
			//The answer is returned as the first n points in ans[1..n] arranged in wraparound order; i.e. correlations at increasingly negative lags
			//are in ans[n] on down to ans[n/2]; while correlations at increasingly positive lags are in ans[1 (zero lag) on up to ans[n/2].
			
			int i;
			int n = data1.Length;
			ans = new double[n];
			Realft realfti = new Realft();
			double no2; // used to normalize.
			double[] data3=new double[n];
				
			for(i=0; i<n; i++)  // temp variables made because destroyed after is executed.
			{
				ans[i]=data1[i];
				data3[i]=data2[i];
			}
			realfti.realft(ans, 1);
			realfti.realft(data3, 1);
			// The inverse realft returns n/2 times the data, so n=8 divides by 4.
			no2=n>>1;
			for (i=2;i<n;i+=2) 
			{
				double temp=ans[i];
				// Multiplies by the conjugate of the second transform: (a+ib)(c-id) has real part
				// ac+bd and imaginary part bc-ad.
				ans[i]=(ans[i]*data3[i]+ans[i+1]*data3[i+1])/no2;
				ans[i+1]=(ans[i+1]*data3[i]-temp*data3[i+1])/no2;
			}
			// Slots 0 and 1 hold the real zero and Nyquist terms, so they are multiplied
			// separately.
			ans[0]=ans[0]*data3[0]/no2;
			ans[1]=ans[1]*data3[1]/no2;
			realfti.realft(ans, -1);
		}
	}
}
