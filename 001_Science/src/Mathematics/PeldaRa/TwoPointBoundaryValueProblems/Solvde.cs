namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
	/// <summary>
	/// Relaxation solution of the two-point boundary value problem set by Difeq, through the
	/// PeldaRa3 Solvde; y[0..ne-1,0..m-1] holds the initial guess and receives the solution.
	/// indexv holds 1-based column numbers. c and s are work space of the caller, not needed here.
	/// </summary>
	class Solvde
	{
		public Solvde()
		{
		}

		public void solvde(int itmax, double conv, double slowc, double[] scalv, int[] indexv, int ne, int nb, int m, double[,] y, double[,,] c, double[,] s)
		{
			int[] indexv0 = new int[ne];
			for (int j = 0; j < ne; j++) indexv0[j] = indexv[j] - 1;
			new Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems.Solvde(itmax, conv, slowc, scalv, indexv0, nb, y, new Equations(indexv, ne));
		}

		private class Equations : Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems.Difeq
		{
			Difeq difeq = new Difeq();
			int[] indexv;
			int ne;

			public Equations(int[] indexv, int ne)
			{
				this.indexv = indexv;
				this.ne = ne;
			}

			// Difeq counts mesh points, columns and rows from 1, with the second boundary at
			// k2+1; the PeldaRa3 Solvde counts from 0 and calls the second boundary with k2.
			public override void smatrix(int k, int k1, int k2, int jsf, int is1, int isf, int[] indexv0, double[,] s, double[,] y)
			{
				difeq.difeq(k + 1, k1 + 1, k2, jsf + 1, is1 + 1, isf + 1, indexv, ne, s, y);
			}
		}
	}
}
