/*
 * Applies one level of a four-coefficient wavelet filter to a in place, or its inverse when isign
 * is negative, and indices wrap around the ends. The forward step writes n/2 smooth values to the
 * first half and n/2 detail values to the second half. Arrays shorter than 4 are left unchanged.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	class Daub4
	{
		private double C0 = 0.4829629131445341, 
			C1 = 0.8365163037378079, 
			C2 = 0.2241438680420134, 
			C3 = -0.1294095225512604;
		public Daub4()
		{
		}
		public void daub4(double[] a, ulong n, int isign)
		{
			double[] wksp = new double[n];
			ulong nh,nh1,i,j;
			if (n < 4) return;
			nh1=(nh=n >> 1)+1;
			if (isign >= 0) 
			{
				for (i=1,j=1;j<=n-3;j+=2,i++) 
				{
					wksp[i-1] = C0*a[j-1]+C1*a[j]+C2*a[j+1]+C3*a[j+2];
					wksp[i+nh-1] = C3*a[j-1]-C2*a[j]+C1*a[j+1]-C0*a[j+2];
				}
				wksp[i-1] = C0*a[n-2]+C1*a[n-1]+C2*a[0]+C3*a[1];
				wksp[i+nh-1] = C3*a[n-2]-C2*a[n-1]+C1*a[0]-C0*a[1];
			} 
			else 
			{
				wksp[0] = C2*a[nh-1]+C1*a[n-1]+C0*a[0]+C3*a[nh1-1];
				wksp[1] = C3*a[nh-1]-C0*a[n-1]+C1*a[0]-C2*a[nh1-1];
				for (i=1,j=3;i<nh;i++) 
				{
					wksp[j++ -1]=C2*a[i-1]+C1*a[i+nh-1]+
						C0*a[i]+C3*a[i+nh1-1];
					wksp[j++ -1]=C3*a[i-1]-C0*a[i+nh-1]+
						C1*a[i]-C2*a[i+nh1-1];
				}
			}
			for (i=0; i<n; i++) a[i]=wksp[i];
		}
	}
}
