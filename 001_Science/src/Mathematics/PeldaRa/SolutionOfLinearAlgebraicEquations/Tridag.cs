using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Solves a tridiagonal system with subdiagonal a (a[0] unused), diagonal b and superdiagonal
	/// c (c[n-1] unused); n is the length of b. The solution is read through Solution.
	/// </summary>
	class Tridag
	{
		double[] u;

		public Tridag()
		{
		}

		public double[] Solution { get { return u; } }

		public void tridag(double[] a, double[] b, double[] c, double[] r)
		{
			int n = b.Length;
			double bet;
			double[] gam = new double[n];
			u = new double[n];
			u[0] = r[0] / (bet = b[0]);
			// Decomposition and forward substitution.
			for (int j = 1; j < n; j++) {
				gam[j] = c[j - 1] / bet;
				bet = b[j] - a[j] * gam[j];
				u[j] = (r[j] - a[j] * u[j - 1]) / bet;
			}
			// Back substitution.
			for (int j = n - 2; j >= 0; j--)
				u[j] -= gam[j + 1] * u[j + 1];
		}
	}
}
