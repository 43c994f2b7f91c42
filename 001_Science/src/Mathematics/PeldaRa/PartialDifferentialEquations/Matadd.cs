namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	/// Adds a[0..n-1][0..n-1] and b[0..n-1][0..n-1] into c, which may be a or b.
	/// </summary>
	class Matadd
	{
		public Matadd()
		{
		}

		public void matadd(double[,] a, double[,] b, double[,] c, int n)
		{
			for (int j = 0; j < n; j++)
				for (int i = 0; i < n; i++)
					c[i, j] = a[i, j] + b[i, j];
		}
	}
}
