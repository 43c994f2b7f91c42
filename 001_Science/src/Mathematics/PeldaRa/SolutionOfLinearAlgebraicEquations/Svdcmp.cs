/*
 * Factors a matrix into singular values and vectors by three in-place passes over a, w, v and the
 * superdiagonal buffer rv1. Householder reflections first reduce a to bidiagonal form, keeping the
 * diagonal in w and the superdiagonal in rv1. The right-hand reflections are then built into v,
 * and the left-hand ones into a. Finally, rotation sweeps drive each superdiagonal entry to zero,
 * from the last singular value up. anorm, taken from the first pass, is the scale for every
 * negligibility test in the last pass.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Singular value decomposition a = u diag(w) v^T of a[0..m-1,0..n-1] by Householder
	/// bidiagonalisation and implicit-shift QR. u replaces a; w[0..n-1] receives the singular
	/// values and v[0..n-1,0..n-1] the right singular vectors (not transposed).
	/// </summary>
	class Svdcmp
	{
		public Svdcmp()
		{
		}

		public void svdcmp(double[,] a, int m, int n, double[] w, double[,] v)
		{
			Pythag py = new Pythag();
			int flag, i, its, j, jj, k, l = 0, nm = 0;
			double anorm, c, f, g, h, s, scale, x, y, z;
			// rv1[0] receives scale*g while both are still zero, so it starts at zero.
			double[] rv1 = new double[n];

			// Householder reduction to bidiagonal form.
			g = scale = anorm = 0.0;
			for (i = 0; i < n; i++) {
				l = i + 1;
				rv1[i] = scale * g;
				g = s = scale = 0.0;
				if (i < m) {
					// Dividing by the sum of magnitudes keeps s from overflowing; the column is
					// scaled back after the reflection.
					for (k = i; k < m; k++) scale += Math.Abs(a[k, i]);
					if (scale != 0.0) {
						for (k = i; k < m; k++) {
							a[k, i] /= scale;
							s += a[k, i] * a[k, i];
						}
						f = a[i, i];
						// g takes the sign opposite to f, so f - g adds magnitudes. Example: f=3,
						// s=25 gives g=-5, h=-40 and a[i,i]=8.
						g = -Function.SIGN(Math.Sqrt(s), f);
						h = f * g - s;
						a[i, i] = f - g;
						for (j = l; j < n; j++) {
							for (s = 0.0, k = i; k < m; k++) s += a[k, i] * a[k, j];
							f = s / h;
							for (k = i; k < m; k++) a[k, j] += f * a[k, i];
						}
						for (k = i; k < m; k++) a[k, i] *= scale;
					}
				}
				w[i] = scale * g;
				g = s = scale = 0.0;
				// The row reflection leaves out the last column. rv1[l..n-1] serves as scratch
				// here, and rv1[l] is then overwritten with the superdiagonal on the next i.
				if (i < m && i != n - 1) {
					for (k = l; k < n; k++) scale += Math.Abs(a[i, k]);
					if (scale != 0.0) {
						for (k = l; k < n; k++) {
							a[i, k] /= scale;
							s += a[i, k] * a[i, k];
						}
						f = a[i, l];
						g = -Function.SIGN(Math.Sqrt(s), f);
						h = f * g - s;
						a[i, l] = f - g;
						for (k = l; k < n; k++) rv1[k] = a[i, k] / h;
						for (j = l; j < m; j++) {
							for (s = 0.0, k = l; k < n; k++) s += a[j, k] * a[i, k];
							for (k = l; k < n; k++) a[j, k] += s * rv1[k];
						}
						for (k = l; k < n; k++) a[i, k] *= scale;
					}
				}
				// anorm is the largest |w[i]|+|rv1[i]| over all columns.
				anorm = Math.Max(anorm, (Math.Abs(w[i]) + Math.Abs(rv1[i])));
			}
			// Accumulation of the right-hand transformations.
			for (i = n - 1; i >= 0; i--) {
				if (i < n - 1) {
					// At this point g is rv1[i+1] and l is i+1, both left by the previous
					// iteration.
					if (g != 0.0) {
						// Double division avoids a possible underflow.
						for (j = l; j < n; j++)
							v[j, i] = (a[i, j] / a[i, l]) / g;
						for (j = l; j < n; j++) {
							for (s = 0.0, k = l; k < n; k++) s += a[i, k] * v[k, j];
							for (k = l; k < n; k++) v[k, j] += s * v[k, i];
						}
					}
					for (j = l; j < n; j++) v[i, j] = v[j, i] = 0.0;
				}
				v[i, i] = 1.0;
				g = rv1[i];
				l = i;
			}
			// Accumulation of the left-hand transformations.
			for (i = Math.Min(m, n) - 1; i >= 0; i--) {
				l = i + 1;
				g = w[i];
				for (j = l; j < n; j++) a[i, j] = 0.0;
				// For a zero singular value, column i is cleared and keeps only the 1 added on the
				// diagonal.
				if (g != 0.0) {
					g = 1.0 / g;
					for (j = l; j < n; j++) {
						for (s = 0.0, k = l; k < m; k++) s += a[k, i] * a[k, j];
						f = (s / a[i, i]) * g;
						for (k = i; k < m; k++) a[k, j] += f * a[k, i];
					}
					for (j = i; j < m; j++) a[j, i] *= g;
				} else for (j = i; j < m; j++) a[j, i] = 0.0;
				++a[i, i];
			}
			// Diagonalisation of the bidiagonal form: loop over singular values, and over
			// allowed iterations.
			for (k = n - 1; k >= 0; k--) {
				for (its = 1; its <= 30; its++) {
					flag = 1;
					// Test for splitting; rv1[0] is always zero.
					for (l = k; l >= 0; l--) {
						nm = l - 1;
						// A value that vanishes when added to anorm counts as zero at anorm's
						// precision.
						if ((double)(Math.Abs(rv1[l]) + anorm) == anorm) {
							flag = 0;
							break;
						}
						// A negligible w[nm] keeps flag at 1, so rv1[l] is removed by the
						// rotations below.
						if ((double)(Math.Abs(w[nm]) + anorm) == anorm) break;
					}
					if (flag != 0) {
						// Cancellation of rv1[l] if l > 0.
						c = 0.0;
						s = 1.0;
						for (i = l; i <= k; i++) {
							f = s * rv1[i];
							rv1[i] = c * rv1[i];
							if ((double)(Math.Abs(f) + anorm) == anorm) break;
							g = w[i];
							h = py.pythag(f, g);
							w[i] = h;
							h = 1.0 / h;
							c = g * h;
							s = -f * h;
							for (j = 0; j < m; j++) {
								y = a[j, nm];
								z = a[j, i];
								a[j, nm] = y * c + z * s;
								a[j, i] = z * c - y * s;
							}
						}
					}
					z = w[k];
					// Convergence: the singular value is made nonnegative.
					if (l == k) {
						if (z < 0.0) {
							w[k] = -z;
							for (j = 0; j < n; j++) v[j, k] = -v[j, k];
						}
						break;
					}
					// After the message the sweep still runs once; its then reaches 31 and w[k] is
					// left as it stands.
					if (its == 30) {
						MessageBox.Show("no convergence in 30 svdcmp iterations", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Shift from the bottom 2 x 2 minor.
					x = w[l];
					nm = k - 1;
					y = w[nm];
					g = rv1[nm];
					h = rv1[k];
					// f and g come from the trailing 2x2 block, which sets the shift applied in
					// the sweep.
					f = ((y - z) * (y + z) + (g - h) * (g + h)) / (2.0 * h * y);
					g = py.pythag(f, 1.0);
					f = ((x - z) * (x + z) + h * ((y / (f + Function.SIGN(g, f))) - h)) / x;
					// Next QR transformation.
					c = s = 1.0;
					// Each step rotates columns j and i of v, then columns j and i of a, moving
					// the bulge one place down.
					for (j = l; j <= nm; j++) {
						i = j + 1;
						g = rv1[i];
						y = w[i];
						h = s * g;
						g = c * g;
						z = py.pythag(f, h);
						rv1[j] = z;
						c = f / z;
						s = h / z;
						f = x * c + g * s;
						g = g * c - x * s;
						h = y * s;
						y *= c;
						for (jj = 0; jj < n; jj++) {
							x = v[jj, j];
							z = v[jj, i];
							v[jj, j] = x * c + z * s;
							v[jj, i] = z * c - x * s;
						}
						z = py.pythag(f, h);
						// The rotation can be arbitrary if z = 0.
						w[j] = z;
						if (z != 0.0) {
							z = 1.0 / z;
							c = f * z;
							s = h * z;
						}
						f = c * g + s * y;
						x = c * y - s * g;
						for (jj = 0; jj < m; jj++) {
							y = a[jj, j];
							z = a[jj, i];
							a[jj, j] = y * c + z * s;
							a[jj, i] = z * c - y * s;
						}
					}
					// The chase ends by zeroing rv1[l] and storing its final f and x in rv1[k] and
					// w[k].
					rv1[l] = 0.0;
					rv1[k] = f;
					w[k] = x;
				}
			}
		}
	}
}
