namespace Science.Mathematics.PeldaRa3.FastFourierTransform {
	using System;
	using Science.Mathematics.PeldaRa3.FastFourierTransform;

	/// <summary>
	/// Summary description for Rlft3.
	/// </summary>
	public class Rlft3 {
		public Rlft3() {}

		/// <summary>
		/// Given a 3-dimensional real array data[0..(2n2-1)*n1*n2-1] (or in our 3-d array notation
		/// data[0..2n2-1][0..n1-1][0..n2-1]), this routine calculates the Fourier transform of 
		/// that set of data. Both n1 and n2 must be powers of two here. This standard
		/// organization was used in fourn, and is described there. The n2/2 comlpex values of
		/// the Fourier transforms are returned in the first n1 rows and 2n2 columns of speq,
		/// where speq is a matrix of dimensions [0..n1-1][0..2n2-1]. The remaining n2/2 complex
		/// values of each row of the transform are given by the second symmetry relation in
		/// equations (12.5.8), and need not be stored separately.
		/// 
		/// The nyquist frequency components with kz=0 (see equation 12.5.9) is stored in real
		/// and imaginary parts of speq[nn[0]-1][0] and speq[nn[0]-1][1] respectively. The 3d
		/// arrays data and speq are represented here as 1-dimensional vectors rlft3_data and
		/// speq respectively; the array 'mm' holds the dimensions n1 (mm[0]), n2 (mm[1]) and
		/// n3 (mm[2]).
		/// </summary>
		/// <param name="data"></param>
		/// <param name="speq"></param>
		/// <param name="isign"></param>
		public void rlft3(double [,,] data, double [,] speq, int isign) {
			int nn1=data.GetLength(0);
			int nn2=data.GetLength(1);
			int nn3=data.GetLength(2);
			
			Fourn fourn=new Fourn();

			int i1, i2, i3, j1, j2, j3, jj;
			int[] nn=new int[3];
			double theta, wi, wpi, wpr, wr, wtemp;
			double c1, c2, h1r, h1i, h2i, h1i2;
			double [] rlft3_data=new double [nn1*nn2*nn3];
			// The length always equals the product of the dimensions, so this message never fires.
			if (data.Length !=nn1*nn2*nn3) {
				try {
					throw new Exception();
				}
				catch (Exception) {
					System.Windows.Forms.MessageBox.Show("rlft3: problem with dimensions or " +
						"contiguity of data array", "Invalid method", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			c1=0.5f;
			// c2's sign follows isign, so the same recombination code serves both directions.
			c2=-0.5*isign;
			theta=isign*(6.28318530717959/nn3);
			wtemp=System.Math.Sin(0.5f*theta);
			wpr=-2.0f*wtemp*wtemp;
			wpi=System.Math.Sin(theta);
			nn[0]=nn1;
			nn[1]=nn2;
			// The last dimension is passed as nn3/2 complex values, with pairs of reals read as
			// one complex number.
			nn[2]=nn3 >>1;
			if (isign==1) {
				for (i1=0;i1<nn1;i1++) 
					for (i2=0;i2<nn2; i2++) 
						for (i3=0;i3<nn3;i3++)
							rlft3_data[nn2*nn3*i1+nn3*i2+i3]=data[i1,i2,i3];
				fourn.fourn(rlft3_data,nn,isign);
				for (i1=0;i1<nn1;i1++)
					for (i2=0;i2<nn2;i2++)
						for (i3=0;i3<nn3;i3++)
							data[i1,i2,i3]=rlft3_data[nn2*nn3*i1+nn3*i2+i3];
				// Saves the first complex value of each row into speq before the recombination
				// overwrites it; it serves as the Nyquist partner.
				for (i1=1;i1<=nn1;i1++)
					for (i3=1, j3=0;i3<=nn2;i3++) {
						speq[i1-1,(j3=j3+1)-1]=data[i1-1,i3-1,1-1];
						speq[i1-1,(j3=j3+1)-1]=data[i1-1,i3-1,2-1];
					}
			}
			for (i1=1;i1<(int)nn1+1;i1++) {
				// j1 and j3 index the mirrored wavenumber (-k mod n), with index 1 mapping to
				// itself.
				j1=i1 !=1 ? (int)nn1-i1+2 : 1;
				wr=1.0f;
				wi=0.0f;
				// Only the first quarter plus one of the last dimension runs; each pass updates
				// both k and its mirror.
				for (jj=1, i2=1;i2<=(nn3 >>2)+1;++i2, jj+=2) {
					for (i3=1;i3<=nn2;i3++) {
						if (i2 ==1) {
							j3=i3 != 1 ? (((int)nn2 - i3) << 1) + 3 : 1;
							h1r=c1*(data[i1-1,i3-1,1-1]+speq[j1-1,j3-1]);
							h1i=c1*(data[i1-1,i3-1,2-1]-speq[j1-1,j3+1-1]);
							h2i=c2*(data[i1-1,i3-1,1-1]-speq[j1-1,j3-1]);
							h1i2=-c2*(data[i1-1,i3-1,2-1]+speq[j1-1,j3+1-1]);
							data[i1-1,i3-1,1-1]=h1r+h1i2;
							data[i1-1,i3-1,2-1]=h1i+h2i;
							speq[j1-1,j3-1]=h1r-h1i2;
							speq[j1-1,j3+1-1]=h2i-h1i;
						} else {
							j3=i3 !=1 ? (int)(nn2 - i3 + 2) : 1;
							j2=(int)nn3+3-(i2 << 1);
							h1r=c1*(data[i1-1,i3-1,jj-1]+data[j1-1,j3-1,j2-1]);
							h1i=c1*(data[i1-1,i3-1,jj]-data[j1-1,j3-1,j2]);
							h2i=c2*(data[i1-1,i3-1,jj-1]-data[j1-1,j3-1,j2-1]);
							h1i2=-c2*(data[i1-1,i3-1,jj]+data[j1-1,j3-1,j2]);
							data[i1-1,i3-1,jj-1]=h1r+wr*h1i2-wi*h2i;
							data[i1-1,i3-1,jj]=h1i+wr*h2i+wi*h1i2;
							data[j1-1,j3-1,j2-1]=h1r-wr*h1i2+wi*h2i;
							data[j1-1,j3-1,j2]=-h1i+wr*h2i+wi*h1i2;
						}
					}
				// Advances the twiddle factor by the recurrence once per i2, after all i3.
				wr=(wtemp=wr)*wpr-wi*wpi+wr;
				wi=wi*wpr+wtemp*wpi+wi;
				}
			}
			if (isign==-1) {
				for (i1=0;i1<nn1;i1++) 
					for (i2=0;i2<nn2; i2++) 
						for (i3=0;i3<nn3;i3++)
							rlft3_data[nn2*nn3*i1+nn3*i2+i3]=data[i1,i2,i3];
				fourn.fourn(rlft3_data,nn,isign);
				for (i1=0;i1<nn1;i1++)
					for (i2=0;i2<nn2;i2++)
						for (i3=0;i3<nn3;i3++)
							data[i1,i2,i3]=rlft3_data[nn2*nn3*i1+nn3*i2+i3];
			}
		}
	}
}
