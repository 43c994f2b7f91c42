using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// Mpmul is used to multiply two multiple precision integers in MACC.
	/// 
	/// <para>
	/// Implementation is based on Science.Mathematics.PeldaRa3.FastFourierTransform.Realft
	/// </para>
	/// 
	/// <para>
	/// see section [1.1]
	/// </para> 
	/// </summary>
	public class Mpmul
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public Mpmul()
		{
		
		}

		//implementation note: wrapped character indexes mentally as 0..size array instead of 1..size+1.

		/// <summary>
		/// Mpmul multiplies multiple precision values that are stored in MACC form, using a fast Fourier transform.
		/// </summary>
		/// <param name="w">array, length (n+m), storage in MACC</param>
		/// <param name="u">array, length n, input in MACC</param>
		/// <param name="v">array, length m, input in MACC</param>
		/// <param name="n">length of input arrays</param>
		/// <param name="m">length of input arrays</param>
		public void mpmul(char[] w, char[] u, char[] v, int n, int m)
		{
			double CONV=256.0; //base 256.
			Science.Mathematics.PeldaRa3.FastFourierTransform.Realft realft = new Science.Mathematics.PeldaRa3.FastFourierTransform.Realft();
			int j,nn;
			//Determine a and b leading size for FFT
			int mn = 1;
			nn=Math.Max(m,n);
			while (mn < nn)  mn <<= 1;
			// mn is the smallest power of two ≥ max(n,m), doubled so the n+m product digits do not
			// wrap in the cyclic convolution. For n=5 and m=3, mn=16.
			mn <<= 1;
			double carry,temp;
			double[] a = new double[mn];
			double[] b = new double[mn];
			for (j=0;j<n;j++) a[j]=u[j];
			for (j=n;j<mn;j++) a[j]=0.0;
			for (j=0;j<m;j++) b[j]=v[j];
			for (j=m;j<mn;j++) b[j]=0.0;
			realft.realft(a,1);//Fast Fourier Transform of a and b.
			realft.realft(b,1);
			// Slots 0 and 1 are multiplied as plain reals; the remaining slots are complex pairs
			// with the real part at j-1 and the imaginary part at j.
			b[0] *= a[0];//Multiply them termwise.
			b[1] *= a[1];
			for (j=3;j<=mn;j+=2) 
			{
				b[j-1]=(temp=b[j-1])*a[j-1]-b[j]*a[j];
				b[j]=temp*a[j]+b[j]*a[j-1];
			}
			realft.realft(b,-1);//Inverse transform back to product array for b.
			carry=0.0;
			for (j=mn;j>0;j--) {
					// The sweep runs from the least significant byte. Dividing by mn/2 normalises
					// the inverse transform, and +0.5 rounds to the nearest integer before the
					// carry is taken.
					temp=b[j-1]/(mn>>1)+carry+0.5;
					carry=(ulong)(temp/CONV);
					b[j-1]=temp-carry*CONV;
			}
			if (carry >= CONV) 
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					System.Windows.Forms.MessageBox.Show("cannot happen in fftmul","Invalid method",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			
			// The final carry is the leading byte and the rest shift right by one, so w holds n+m
			// bytes.
			w[0]=(char)carry;//Get the answer in product array w.
			for (j=2;j<=n+m;j++) w[j-1]=(char)b[j-2];
			
		}//mpmul

	}
}
