namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Trnspt
	{
		public Trnspt()
		{
		}

		/// <summary>
		/// Moves the segment of the tour at positions n[0]..n[1] (1-based) to lie between n[2] and
		/// n[3], shifting the cities in between, with n[3..5] as set by Trncst.
		/// </summary>
		public void trnspt(int[] iorder, int ncity, int[] n)
		{
			int m1, m2, m3, nn, j, jj;
			int[] jorder = new int[ncity];
			m1 = (n[1] - n[0] + ncity) % ncity;
			m2 = (n[4] - n[3] + ncity) % ncity;
			m3 = (n[2] - n[5] + ncity) % ncity;
			nn = 0;
			// The moved segment, then the stretch after the insertion point, then the rest.
			for (j = 0; j <= m1; j++)
			{
				jj = (j + n[0] - 1) % ncity;
				jorder[nn++] = iorder[jj];
			}
			for (j = 0; j <= m2; j++)
			{
				jj = (j + n[3] - 1) % ncity;
				jorder[nn++] = iorder[jj];
			}
			for (j = 0; j <= m3; j++)
			{
				jj = (j + n[5] - 1) % ncity;
				jorder[nn++] = iorder[jj];
			}
			for (j = 0; j < ncity; j++) iorder[j] = jorder[j];
		}
	}
}
