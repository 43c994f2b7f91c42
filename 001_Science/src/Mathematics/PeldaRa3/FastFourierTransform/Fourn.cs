namespace Science.Mathematics.PeldaRa3.FastFourierTransform {
	using System;
	/// <summary>
	/// Summary description for Fourn.
	/// </summary>
	public class Fourn {
		public Fourn() {}

		/// <summary>
		/// Replaces data by its ndim-dimensional discrete Fourier transform, if isign
		/// is input as 1. nn is an array of length ndim, containing the lengths of each
		/// dimension (number of complex values), which MUST all be powers of 2.  data is
		/// a multidimensional array of real(double) values, represented as a 1-dimensional
		/// vector.  
		/// </summary>
		/// <param name="data"></param>
		/// <param name="nn"></param>
		/// <param name="isign"></param>
		public void fourn(double [] data, int [] nn, int isign) {
			int i1, i2, i3, i2rev, i3rev, ip1, ip2, ip3,ifp1, ifp2;
			int ibit, k1, k2, n, nprev, nrem, ntot;
			double tempi, tempr;
			double theta, wi, wpi, wpr, wr, wtemp;
			ntot=1;
			for (int i=0;i<nn.Length;i++) ntot*=nn[i];
			// The total count must be a power of two of at least 2; the check shows a message box
			// and returns without processing the data.
			if ((ntot<2) || ((ntot &(ntot-1))!=0)) {
				try {
					throw new Exception();
				}
				catch (Exception) {
					System.Windows.Forms.MessageBox.Show("must have powers of 2 in fourn",
						"Invalid method", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
				return;
			}
			nprev=1;
			// Dimensions run last to first, and nprev accumulates the stride of the inner
			// dimensions.
			for (int idim=nn.Length-1; idim >=0; idim--) {
				n=nn[idim];
				nrem=ntot/(n*nprev);
				ip1=nprev <<1;
				ip2=ip1*n;
				ip3=ip2*nrem;
				i2rev=0;
				// Bit-reversal permutation along this dimension; each pair is swapped once, only
				// when i2 is below i2rev.
				for (i2=0; i2 < ip2;i2 +=ip1) {
					if (i2<i2rev) {
						for (i1=i2;i1<(i2+ip1-1);i1+=2) {
							for (i3=i1;i3<ip3;i3+=ip2) {
								i3rev=i2rev+i3-i2;
								Function.SWAP(ref data[i3],ref data[i3rev]);
								Function.SWAP(ref data[i3+1],ref data[i3rev+1]);
							}
						}
					}
					// Increments i2rev in bit-reversed order by carrying from the top bit
					// downwards.
					ibit=ip2 >>1;
					while (ibit >=ip1 && i2rev+1>ibit) {
						i2rev-=ibit;
						ibit >>=1;
					}
					i2rev += ibit;
				}
				ifp1=ip1;
				while (ifp1<ip2) {
					ifp2=ifp1 <<1;
					// ifp2/ip1 is the butterfly span in complex elements, so theta is 2*pi/span.
					theta=isign*6.28318530717959/(ifp2/ip1);
					// Uses the trigonometric recurrence, with wpr = cos(theta)-1 taken as
					// -2sin^2(theta/2) to keep precision for small theta.
					wpr=-2.0f*System.Math.Sin(0.5f*theta)*System.Math.Sin(0.5f*theta);
					wpi=System.Math.Sin(theta);
					wr=1.0f;
					wi=0.0f;
					for (i3=0; i3<ifp1; i3+=ip1) {
						for (i1=i3;i1<(i3+ip1-1);i1+=2) {
							for (i2=i1; i2<ip3;i2+=ifp2) {
								k1=i2;
								k2=k1+ifp1;
								tempr=wr*data[k2]-wi*data[k2+1];
								tempi=wr*data[k2+1]+wi*data[k2];
								data[k2]=data[k1]-tempr;
								data[k2+1]=data[k1+1]-tempi;
								data[k1] +=tempr;
								data[k1+1]+=tempi;
							}
						}
						wtemp=wr;
						wr=wtemp*wpr-wi*wpi+wr;
						wi=wi*wpr+wtemp*wpi+wi;
					}
					ifp1=ifp2;
				}
				nprev*=n;
			}
		}
	}
}
