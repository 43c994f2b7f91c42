/*
 * Factors a compactly stored band matrix, where row i holds m1 subdiagonals, the diagonal and m2
 * superdiagonals in columns 0..m1+m2. Pivoting is done within the band: the upper factor stays in
 * a, multipliers go to al, 1-based pivot rows go to indx, and Sign gets the parity ±1.
 */
using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	class Bandec
	{
		private double d;
		private double TINY=1.0e-20;

		public Bandec() { }
		public double Sign
		{
			get { return d; }
		}

		private void SWAP(ref double a,ref double b)
		{
			double t = a;
			a=b;
			b=t;
		}

		public void bandec(double[,] a, int n, int m1, int m2, double[,] al, int[] indx)
		{
			int i,j,k,l;
			int mm=m1+m2+1;
			l=m1;
			// The first m1 rows shift left so that their leading entry sits in column 0; with
			// m1=2, row 0 shifts by 2 and row 1 by 1.
			for (i=0;i<m1;i++) {
				for (j=m1-i;j<mm;j++) a[i,j-l]=a[i,j];
				l -= 1;
				for (j=mm-l-1;j<mm;j++) a[i,j]=0.0;
			}

			d=1.0; 
			l=m1;
			for (k=0;k<n;k++) {		
				double dum=a[k,0];
				i=k;
				if (l < n) l++;
				for (j=k+1;j<l;j++) {
					if (Math.Abs(a[j,0]) > Math.Abs(dum)) {
						dum=a[j,0];
						i=j;
					}
				}

				indx[k]=i+1;
				if (dum == 0.0) a[k,0]=TINY; 
				if (i != k) {
					d = -d;
					for (j=0;j<mm;j++) {
						SWAP(ref a[k,j],ref a[i,j]);
					}
				}

				for (i=k+1;i<l;i++) {
					dum=a[i,0]/a[k,0]; 
					al[k,i-k-1]=dum; 
					for (j=1;j<mm;j++) a[i,j-1]=a[i,j]-dum*a[k,j]; 
					a[i,mm-1]=0.0;
				}
			}
		}

	}
}
