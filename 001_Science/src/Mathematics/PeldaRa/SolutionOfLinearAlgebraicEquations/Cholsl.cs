namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	class Cholsl
	{
		public Cholsl()
		{
		}

		/// <summary>
		/// Solves A x = b from a Cholesky factor L: the part of a below the diagonal plus the
		/// diagonal p. Forward substitution for L y = b and back substitution for Lᵀ x = y both
		/// write into x; b is only read.
		/// </summary>
		public void cholsl(double[,] a ,int n, double[] p, double[] b, double[] x)
		{
			int	i,k;
			double	sum;
			for (i=0;i<=n-1;i++) {
				for (sum=b[i],k=i-1;k>=0;k--) sum -= a[i,k]*x[k];
				x[i]=sum/p[i];
			}
			for (i=n-1;i>=0;i--) {
				for (sum=x[i],k=i+1;k<=n-1;k++) sum -= a[k,i]*x[k];
				x[i]=sum/p[i];
			}
		}
	}
}
