using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Gauss-Jordan elimination with full pivoting. a[0..n-1,0..n-1] is replaced by its inverse
	/// and the m right-hand sides b[0..n-1,0..m-1] by the solutions.
	/// </summary>
	class Gaussj
	{
		public Gaussj()
		{
		}

		public void gaussj(double[,] a, int n, double[,] b, int m)
		{
			int i, icol = 0, irow = 0, j, k, l, ll;
			double big, dum, pivinv;
			int[] indxc = new int[n];
			int[] indxr = new int[n];
			int[] ipiv = new int[n];
			for (i = 0; i < n; i++) {
				big = 0.0;
				// The pivot is the largest element not in a row or column already used.
				for (j = 0; j < n; j++)
					if (ipiv[j] != 1)
						for (k = 0; k < n; k++) {
							if (ipiv[k] == 0) {
								if (Math.Abs(a[j, k]) >= big) {
									big = Math.Abs(a[j, k]);
									irow = j;
									icol = k;
								}
							}
						}
				++(ipiv[icol]);
				// The pivot is moved onto the diagonal; columns are swapped back at the end.
				if (irow != icol) {
					for (l = 0; l < n; l++) Function.SWAP(ref a[irow, l], ref a[icol, l]);
					for (l = 0; l < m; l++) Function.SWAP(ref b[irow, l], ref b[icol, l]);
				}
				indxr[i] = irow;
				indxc[i] = icol;
				if (a[icol, icol] == 0.0) {
					MessageBox.Show("gaussj: Singular Matrix", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				pivinv = 1.0 / a[icol, icol];
				a[icol, icol] = 1.0;
				for (l = 0; l < n; l++) a[icol, l] *= pivinv;
				for (l = 0; l < m; l++) b[icol, l] *= pivinv;
				for (ll = 0; ll < n; ll++)
					if (ll != icol) {
						dum = a[ll, icol];
						a[ll, icol] = 0.0;
						for (l = 0; l < n; l++) a[ll, l] -= a[icol, l] * dum;
						for (l = 0; l < m; l++) b[ll, l] -= b[icol, l] * dum;
					}
			}
			// Undoes the column interchanges in reverse order.
			for (l = n - 1; l >= 0; l--) {
				if (indxr[l] != indxc[l])
					for (k = 0; k < n; k++)
						Function.SWAP(ref a[k, indxr[l]], ref a[k, indxc[l]]);
			}
		}
	}
}
