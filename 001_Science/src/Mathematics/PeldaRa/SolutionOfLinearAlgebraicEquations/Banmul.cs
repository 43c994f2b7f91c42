using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	internal class Banmul
	{
		public Banmul()
		{
		}
		
		public void banmul(double[,] a, int n, int m1,int m2, double[] x,double[] b)

		//Matrix multiply b=Ax, where A is band diagonal with m1 rows below the diagonal and m2 rows above. The input vector x and
		//the output vector b are each of length n. 
		{
			for (int i=1;i<=n;i++) {
				// k shifts compact band column j to full column j+k; the bounds keep x indices
				// within 1..n.
				int k=i-m1-1;
				b[i-1]=0.0;
				// Row i of a holds the band, with the diagonal in column m1.
				for (int j=Math.Max(1,1-k);j<=Math.Min(m1+m2+1,n-k);j++) b[i-1] += a[i-1,j-1]*x[j+k-1];
				//Store the diagonal in each row as a row vector for quick vectorization on 
				//supercomputers.
			}
		}
	}
}
