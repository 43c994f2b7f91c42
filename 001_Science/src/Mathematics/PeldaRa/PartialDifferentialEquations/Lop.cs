namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	/// The nonlinear operator of Mgfas, L(u) = Laplacian(u) + u^2, on the n x n grid with
	/// h = 1/(n-1); the boundary of the result is zero.
	/// </summary>
	class Lop
	{
		public Lop()
		{
		}

		public void lop(double[,] outp, double[,] u, int n)
		{
			int i, j;
			double h = 1.0 / (n - 1);
			double h2i = 1.0 / (h * h);
			for (j = 1; j < n - 1; j++)
				for (i = 1; i < n - 1; i++)
					outp[i, j] = h2i * (u[i + 1, j] + u[i - 1, j] + u[i, j + 1] + u[i, j - 1] - 4.0 * u[i, j])
						+ u[i, j] * u[i, j];
			for (i = 0; i < n; i++)
				outp[i, 0] = outp[i, n - 1] = outp[0, i] = outp[n - 1, i] = 0.0;
		}
	}
}
