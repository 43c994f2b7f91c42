/*
 * Applies a multidimensional wavelet transform in place to the flat array a, using 1-based index
 * arithmetic. Each dimension, from last to first, is gathered line by line into wksp with stride
 * nprev, run through pwt, and scattered back into a.
 */
using Pwt = Science.Mathematics.PeldaRa.FourierAndSpectralApplications.Pwt;


namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	/// <summary>
	/// Summary description for Wtn.
	/// </summary>
	internal class Wtn
	{
		public Wtn()
		{
		}

		public void wtn(double[] a, ulong[] nn, int ndim, int isign)
		{

			Pwt pwt=new Pwt();

			ulong i1,i2,k,n,nt,len;
			ulong nprev=1;
			ulong ntot=1;
			ulong i;
			double[] wksp;

			for (int idim=1;idim<=ndim;idim++) ntot *= nn[idim-1];
			wksp=new double[ntot];
			for (int idim=ndim;idim>=1;idim--) {
				n=nn[idim-1];
				nt=n*nprev;
				if (n > 4) {
					for (k=0;k<ntot;k += nt) {
						for (i1=1;i1<=nprev;i1++) {
							for (i=1,i2=i1+k;i<=n;i++,i2+=nprev) wksp[i-1]=a[i2-1];
							if (isign >= 0) {
								// The forward transform calls pwt on lengths n, n/2, … down to 4,
								// and the inverse climbs from 4 up to n. For nn = {8,16}, the
								// 16-axis is handled first with stride 1, then the 8-axis with
								// stride 16.
								for (len=n;len>=4;len >>= 1) pwt.pwt(wksp,len,isign);
							} else {
								for (len=4;len<=n;len <<= 1) pwt.pwt(wksp,len,isign);
							}
							for (i=1,i2=i1+k;i<=n;i++,i2+=nprev) a[i2-1]=wksp[i-1];
						}
					}
				}
				nprev=nt;
			}

		}

	}
}
