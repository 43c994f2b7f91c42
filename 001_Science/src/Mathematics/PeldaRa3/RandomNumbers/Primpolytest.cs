namespace Science.Mathematics.PeldaRa3.RandomNumbers {
	using System;
	/// <summary>
	/// Summary description for Primpolytest.
	/// </summary>
	public class Primpolytest {

		public Primpolytest() {
			// N 32 is the degree. The factors are the distinct prime factors of 2^32-1.
			N=32;
			nfactors=5;
			factors = new ulong[nfactors];
			t=new int[N*N];
			a=new int[N*N];
			p=new int[N*N];
			ulong [] ftmp={3L, 5L, 17L, 257L, 65537L};
			for (int i=0;i<nfactors;i++) factors[i]=ftmp[i];
		}

		/// <summary>
		/// Returns true if the matrix p is the identity matrix.
		/// </summary>
		private bool ispident() {
			for (int i=0;i<N;i++) {
				for (int j=0;j<N;j++) {
					if (i==j) {
						if (p[i*N+j] !=1) return false;
					} else {
						if (p[i*N+j] !=0) return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Multiplies A*B and puts the result in A (all mod 2).
		/// </summary>
		private void mattimeseq(int [] a, int [] b) {
			int i, j, k, val;
			int [] tmp=new int[N*N];
			for (i=0;i<N;i++) {
				for (j=0;j<N;j++) {
					val=0;
					for (k=0;k<N;k++) val +=a[i*N+k]*b[k*N+j];
					tmp[i*N+j]=val &1;
				}
			}
			for (k=0;k<N*N;k++) a[k]=tmp[k];
		}

		/// <summary>
		/// Computes A^n by repeated squaring, putting the result in p.
		/// </summary>
		private void matpow(ulong n) {
			for (int i=0;i<N*N;i++) p[i]=0;
			for (int i=0;i<N;i++) p[i*N+i]=1;
			for (;;) {
				if ((n & 1) != 0) mattimeseq(p,a);
				n >>=1;
				if (n==0) return;
				mattimeseq(a,a);
			}
		}

		/// <summary>
		/// Decides whether a polynomial whose lowest coefficient is in bit zero of n is primitive.
		/// </summary>
		public bool test (ulong n) {
			int i,j;
			ulong p;
			ulong m = n;
			ulong l = (1ul << N)-1;
			// Bit N-1 is supplied below, so inputs must fit in N-1 bits. This check shows a
			// message and then rethrows the error.
			if (n > l >> 1) {
				try {
					throw new Exception();
				}
				catch (Exception) {
					System.Windows.Forms.MessageBox.Show("not a polynomial of degree N",
						"Invalid method", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
					throw;
				}
			}
			for (i=0;i<N*N;i++) t[i]=0;
			// Companion matrix: a subdiagonal of ones, with the coefficients in the first row.
			for (i=1;i<N;i++) t[i*N+(i-1)]=1;
			for (i=0;m != 0;i++) {
				if ((m & 1) != 0) t[i]=1;
				m >>=1;
			}
			t[N-1]=1; //x^N+(lower-order).
			for (i=0;i<N*N;i++) a[i]=t[i];
			// Primitive means order exactly 2^N-1: the power must be the identity, and no power
			// (2^N-1)/q for a prime factor q may be.
			matpow(l);//Step 2.
			if (!ispident()) return false; //Step 3.
			for (i=0;i<nfactors;i++) { //Step 4.
				p=l/factors[i];
				for (j=0;j<N*N;j++) this.a[j]=t[j];
				matpow(p);
				if (ispident()) return false;
			}
			return true; //passed all the tests
		}

		private int N, nfactors;
		private ulong [] factors;
		private int [] t, a, p;
	}
}
