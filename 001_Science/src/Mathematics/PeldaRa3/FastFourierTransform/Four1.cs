using System;

namespace Science.Mathematics.PeldaRa3.FastFourierTransform
{
	public class Four1
	{
		public Four1()
		{
		}
		
		/// <summary>
		/// For a bad n the message shows and the data is left as it is.
		/// </summary>
		public void four1(double[] data, int n, int isign)
		{
			//Replaces data[0..2*n-1] by its discrete Fourier transform, if isign is input as 1, or replaces
			//data[0..2*n-] by n times its inverse discrete Fourier transform if isign is input as -1.
			//data is a complex array of length n stored as a real array of length 2*n.
			//n MUST be an integer power of 2.
			
			if (n < 2 || (n & (n-1)) != 0) // checks to see if n is a power of 2 (for length of 2 or more)
			{
				try 
				{
				throw new Exception();
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("n must be power of 2 in four1", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
				return;
			}
			int nn = n << 1; // used to manage index n and 2*n because of the pseudo-complex data representation.
			int j, m;  
			
			// this section is bit-reversed permutation of data
			j = 1;
			for (uint i = 1; i < nn; i+=2) // loop over all even indices 
			{
				// Swapping only when j>i moves each pair once. For n=8, complex element 1 trades
				// with 4, and 3 with 6.
				if (j > i)
				{
					Function.SWAP(ref data[j-1], ref data[i-1]);
					Function.SWAP(ref data[j], ref data[i]);
				}
				m = n;
				while (m >= 2 && j > m) {j -= m; m >>= 1;}
				j +=m;
			}

			// Danielsen-Lanczos section of the routine
			int istep; // istep will be 2 of 4 the two real components and wp and wpi are the trigonometric recurrences.
			int mmax;  // current size of each transform.  varies with each step (as the transforms get larger).
			double wpi, wpr, wi, wr, wtemp, theta;  
			mmax = 2;
			while (nn > mmax)
			{
				istep = mmax << 1;
				// 6.28318530717959 is 2π, and isign picks forward or inverse.
				theta = (isign * (6.28318530717959/ mmax));  // Initialize the trig recurrence
				// Equals cosθ-1, written as -2sin²(θ/2) to keep precision for small θ.
				wpr = (-2.0*Math.Pow(Math.Sin(0.5*theta), 2)); // part of the trig recurrence eqs.
				wpi = Math.Sin(theta); // part of the trig recurrence eqs.
				wr = 1.0;   // real value that will be used in the trig recurrence
				wi = 0.0;   // imaginary value that will be used in the trig recurrence
				for (m = 1; m < mmax;m+=2)
				{
					// k is 1-based and pairs with j=k+mmax, half a block away.
					for (int k = m; k <= nn; k+= istep)
					{
						j = k + mmax;
						// trig recurrence eqs. for the divide and conquer apack FFT agglomeration method.
						double tempr = wr * data[j - 1] - wi * data[j];
						double tempi = wr * data[j] + wi * data[j - 1];
						data[j - 1] = data[k - 1] - tempr;
						data[j] = data[k] - tempi;
						data[k - 1] = data[k - 1] + tempr;
						data[k] = data[k] + tempi;
					}
					// Rotates w by e^{iθ} each pass without calling sin or cos.
					wr = (wtemp = wr) *wpr - wi * wpi + wr;
					wi = wi * wpr + wtemp * wpi + wi;
				}
				mmax = istep;
			}
		}
		
		public void four1(double[] data, int isign)
		{
			// With an odd length, the last element goes unused.
			int n=data.Length/2;
			four1(data, n, isign);
		}
		
		public void four1(Complex[] data, int isign)
		{
			int n = data.Length;
			// Interleaves real and imaginary parts as the double overload expects.
			double[] temp = new double[n * 2];
			int k = 0;
			for (int i = 0; i < data.Length ;i++)
			{
				temp[k] = data[i].Real;
				k = k + 1;
				temp[k] = data[i].Imaginary;
				k = k + 1;
			}
			four1(temp, n, isign);
			// Writes the transform back into the caller's array.
			for (int i = 0; i < n; i++)
			{
				data[i].Real = temp[2 * i];
				data[i].Imaginary = temp[2 * i + 1];
			}
		}
	}
}
