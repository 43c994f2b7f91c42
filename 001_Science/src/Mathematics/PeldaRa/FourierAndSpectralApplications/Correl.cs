/*
 * Correlates two real arrays of length n through the FFT. Twofft transforms both arrays together.
 * Each complex bin up to n/2 becomes the first transform times the conjugate of the second,
 * divided by n/2. Realft's inverse then leaves the correlation in Ans.
 */
using Science.Mathematics.PeldaRa.FastFourierTransform;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	internal class Correl
	{
		double[] ans;
		public double[] Ans{get{return ans;}}
		public Correl(ulong n)
		{
			ans=new double[2*n];
		}
		public void correl(double[] data1,double[] data2, ulong n)
		{
			Realft rt=new Realft();
			Twofft fft=new Twofft(n);
			
			ulong no2,i;
			double dum;
			
			double[] fft1=new double[2*n];
			      fft.twofft(data1,data2,n);
			      fft1=fft.Fft1;
			      ans=fft.Fft2;
			no2=n>>1;
			for(i=1;i<n+2;i+=2){ 
				
				ans[i-1]=(fft1[i-1]*(dum=ans[i-1])+fft1[i]*ans[i])/no2;
				ans[i]=(fft1[i]*dum-fft1[i-1]*ans[i]) /no2;
			}
			ans[1]=ans[n]; //Pack first and last into one element.
			rt.realft(ans,n,-1);
		}
	}
}
