namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	/// Sets u[0..n-1][0..n-1] to zero.
	/// </summary>
	class Fill0
	{
		public Fill0()
		{
		}

		public void fill0(double[,] u, int n)
		{
			for (int j = 0; j < n; j++)
				for (int i = 0; i < n; i++)
					u[i, j] = 0.0;
		}
	}
}
