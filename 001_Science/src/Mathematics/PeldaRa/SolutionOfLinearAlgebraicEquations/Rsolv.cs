namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Solves R x = b by back substitution, R upper triangular with diagonal d and the rest in the
	/// upper triangle of a. b is overwritten with x.
	/// </summary>
	class Rsolv
	{
		public Rsolv()
		{
		}

		public void rsolv(double[,] a, int n, double[] d, double[] b)
		{
			int i, j;
			double sum;
			b[n - 1] /= d[n - 1];
			for (i = n - 2; i >= 0; i--) {
				for (sum = 0.0, j = i + 1; j < n; j++) sum += a[i, j] * b[j];
				b[i] = (b[i] - sum) / d[i];
			}
		}
	}
}
