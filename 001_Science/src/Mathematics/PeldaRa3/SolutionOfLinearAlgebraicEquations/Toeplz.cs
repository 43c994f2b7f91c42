/*
 * Solves a linear system whose matrix is Toeplitz, with r holding its diagonals so that r[i-1],
 * with i the length of y, is the main diagonal, by growing the solution one order at a time. Each
 * pass extends x by one entry using the auxiliary vectors g and h, then updates g and h for the
 * next order. A zero pivot shows a message box and returns, leaving x only partly filled.
 */
using System;

using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Complete
	/// </summary>
	public class Toeplz
	{
		public Toeplz() {}

		public void toeplz(double[] r, double[] x, double[] y)
		{
			int j, k, m, mp, n2;
			// i is the system order; the deepest read is r[2*i-2], so r needs at least 2*i-1
			// values.
			int i = y.Length;
			double pp, qq, resi, sd, sgd;
			double[] g = new double[i];
			double[] h = new double[i];

			if (r[i - 1] == 0.0) {
				try {
					throw new Exception();
				} catch (Exception) {
					MessageBox.Show("toeplz-1 singular principal minor", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			/*Initialize for the recursion.*/
			x[0] = y[0] / r[i - 1];
			// A 1-by-1 system needs only the division above: y=[6] with r=[3] gives x=[2].
			if (i == 1) return;
			g[0] = r[i - 2] / r[i - 1];
			h[0] = r[i] / r[i - 1];
			for (m = 0; m < i; m++) {
				/*Main loop over the recursion.*/
				mp = m + 2;
				resi = -y[mp - 1]; /*Compute numerator and denominator*/
				sd = -r[i - 1]; /*for x, eqn. (2.8.19).*/
				for (j = 0; j <= m; j++) {
					resi += r[i + mp - j - 2] * x[j];
					sd += r[i + mp - j - 2] * g[m - j];
				}
				if (sd == 0.0) {
					try {
						throw new Exception();
					} catch (Exception) {
						MessageBox.Show("toeplz-2 singular principal minor", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				x[mp - 1] = resi / sd;
				for (j = 0; j <= m; j++) x[j] -= x[mp - 1] * g[m - j];
				// Reaching order i means x holds the full solution; this return is the normal
				// exit.
				if (mp == i) return;
				/*Compute numerator and denominator for G and H, eqn. (2.8.20).*/
				pp = -r[i - mp - 1];
				qq = -r[i + mp - 1];
				sgd = -r[i - 1];
				for (j = 0; j <= m; j++) {
					pp += r[i + j - mp] * g[j];
					qq += r[i + mp - j - 2] * h[j];
					sgd += r[i + j - mp] * h[m - j];
				}
				// Each message reports and stops; a zero denominator is never divided by below.
				if ((sd == 0.0) || (sgd == 0.0)) {
					try {
						throw new Exception();
					} catch (Exception) {
						MessageBox.Show("toeplz-3 singular principal minor", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				g[mp - 1] = pp / sgd;
				h[mp - 1] = qq / sd;
				// g and h are updated from both ends at once, with j stepping down from m while k
				// steps up, so both ends are read into locals before either is overwritten.
				j = m;
				n2 = (m + 2) >> 1;
				double gmp = g[mp - 1];
				double hmp = h[mp - 1];
				for (k = 0; k < n2; k++) {
					double gk = g[k];
					double gj = g[j];
					double hk = h[k];
					double hj = h[j];
					g[k] = gk - gmp * hj;
					g[j] = gj - gmp * hk;
					h[k] = hk - hmp * gj;
					h[j--] = hj - hmp * gk;
				}
			}
			try {
				throw new Exception();
			} catch (Exception) {
				MessageBox.Show("toeplz - should not arrive here!", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
