using System;


using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems
{
	public class Solvde
	{
		int itmax;

		double conv;

		double slowc;

		double[] scalv;

		int[] indexv;

		int nb;

		double[,] y;

		Difeq difeq;

		int ne;

		int m;

		int[] kmax;

		double[] ermax;

		double[,,] c;

		double[,] s;
		public string sss;

		public Solvde(int itmaxx, double convv, double slowcc, double[] scalvv, int[] indexvv, int nbb, double[,] yy, Difeq difeqq)
		{
			itmax = itmaxx;
			conv = convv;
			slowc = slowcc;
			scalv = scalvv;
			indexv = indexvv;
			nb = nbb;
			y = yy;
			difeq = difeqq;
			/*Driver routine for solution of two point boundary value problems by relaxation.
			itmax is the maximum number of permitted iterations.
			conv is the convergence criterion (see text).
			slowc controls the fraction of corrections actually used after each iteration.
			scalv[0..nv-1] is a vector of typical sizes for each member of y.
			indexv[0..nv-1] lists the column ordering of variables used to construct the
			matrix s[0..ne-1][0..2*ne] of (19.3.16). The nb boundary conditions at
			the ﬁrst point come ﬁrst, followed by the ne-nb conditions at the second
			point.
			ne is the number of equations.
			m is the number of mesh points.
			y[0..ne-1][0..m-1] is a matrix whose ﬁrst index denotes which variable, while
			the second index denotes the grid point. nrows=ne, ncols=m.
			kmax[0..ne-1] records the column number k on which the maximum correction
			to the corresponding dependent variable occurred.
			ermax[0..ne-1] records the maximum correction to each dependent variable.
			*/
			ne = y.GetLength(0);
			m = y.GetLength(1);
			kmax = new int[ne];
			ermax = new double[ne];
			// c stores, for each mesh point plus one extra, the reduced coefficients of the ne -
			// nb free columns and the right-hand side.
			c = new double[ne, ne - nb + 1, m + 1];
			// s holds one block of 2*ne columns for two neighbouring points, plus the right-hand
			// side column.
			s = new double[ne, 2 * ne + 1];
			int jv, k;
			int nvars = ne * m;
			int k1 = 0, k2 = m;
			// The j indices mark column ranges in s: j1..j4 for the first point, j5..j8 for the
			// second, and j9 for the right-hand side.
			int j1 = 0, j2 = nb, j3 = nb, j4 = ne, j5 = j4 + j1, j6 = j4 + j2, j7 = j4 + j3, j8 = j4 + j4, j9 = j8 + j1;
			int ic1 = 0, ic2 = ne - nb, ic3 = ic2, ic4 = ne;
			int jc1 = 0, jcf = ic3;
			for (int it = 0; it < itmax; it++) {
				// The first block holds only the nb first-boundary rows, ic3..ic4.
				k = k1; //Boundary conditions at the ﬁrst point.
				difeq.smatrix(k, k1, k2, j9, ic3, ic4, indexv, s, y);
				pinvs(ic3, ic4, j5, j9, jc1, k1);
				for (k = k1 + 1; k < k2; k++) { //Interior mesh points.
					int kp = k;
					difeq.smatrix(k, k1, k2, j9, ic1, ic4, indexv, s, y);
					// Interior blocks are first reduced against the previous point's stored c,
					// then diagonalized; the order cannot be swapped.
					red(ic1, ic4, j1, j2, j3, j4, j9, ic3, jc1, jcf, kp);
					pinvs(ic1, ic4, j3, j9, jc1, k);
				}
				k = k2; //Last mesh point.
				difeq.smatrix(k, k1, k2, j9, ic1, ic2, indexv, s, y);
				// The last block holds the ne - nb second-boundary rows.
				red(ic1, ic2, j5, j6, j7, j8, j9, ic3, jc1, jcf, k2);
				pinvs(ic1, ic2, j7, j9, jcf, k2);
				bksub(ne, nb, jcf, k1, k2); //Backsubstitution.
				double err = 0.0; //Convergence check, accumulate average error.
				for (int j = 0; j < ne; j++) {
					jv = indexv[j];
					double vmax = 0.0, errj = 0.0;
					int km = 0;
					for (k = k1; k < k2; k++) {
						double vz = Math.Abs(c[jv, 0, k]);
						if (vz > vmax) {
							vmax = vz;
							// km is stored one-based; km - 1 indexes the point of largest
							// correction.
							km = k + 1;
						}
						errj += vz;
					}
					// Errors are normalized by scalv so variables of different size count equally;
					// scalv entries must be nonzero.
					err += errj / scalv[j];
					ermax[j] = c[jv, 0, km - 1] / scalv[j];
					kmax[j] = km;
				}
				err /= nvars;
				// Large corrections are damped to a total of slowc; for example err = 2 with slowc
				// = 1 applies half of each correction.
				double fac = (err > slowc) ? (slowc / err) : 1.0;
				for (int j = 0; j < ne; j++) {
					jv = indexv[j];
					// The loop stops before k2, so the correction at the last mesh point is not
					// applied.
					for (k = k1; k < k2; k++) y[j, k] -= fac * c[jv, 0, k];
				}
				sss += "        Iter.        Error        FAC\r\n";
				sss += it + "  " + err + "   " + fac + "\r\n";
				// After itmax passes without convergence, y keeps the last iterate and only a
				// message follows.
				if (err < conv) return; //Convergence.
			}
			try {
				throw new Exception();
			} catch (Exception) {
				MessageBox.Show("Too many iterations in solvde", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		void pinvs(int ie1, int ie2, int je1, int jsf, int jc1, int k)
		{
			/*Diagonalize the square subsection of the s matrix, and transform the
			RHS. The resulting coefficients are stored in c.*/
			int irow = 0, jpiv = 0, jp = 0;
			int je2, nrows, j, i, ir, ic, icoff;
			double pivinv, big, piv;
			nrows = ie2 - ie1;
			int[] indxr = new int[nrows];
			double[] scale = new double[nrows];
			je2 = je1 + nrows;
			for (i = ie1; i < ie2; i++) {
				big = 0.0;
				for (j = je1; j < je2; j++) if (Math.Abs(s[i, j]) > big) big = Math.Abs(s[i, j]);
				if (big == 0.0) {
					try {
						throw new Exception();
					} catch (Exception) {
						MessageBox.Show("Singular matrix - row all 0, in pinvs", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// Each row is scaled by its largest entry so pivot choice depends on relative, not
				// absolute, size.
				scale[i - ie1] = 1.0 / big;
				indxr[i - ie1] = 0;
			}
			for (i = 0; i < nrows; i++) {
				big = 0.0;
				for (ir = ie1; ir < ie2; ir++) {
					if (indxr[ir - ie1] == 0) {
						double dum = 0.0;
						for (j = je1; j < je2; j++) {
							if (Math.Abs(s[ir, j]) > dum) {
								jp = j;
								dum = Math.Abs(s[ir, j]);
							}
						}
						if (dum * scale[ir - ie1] > big) {
							irow = ir;
							jpiv = jp;
							big = dum * scale[ir - ie1];
						}
					}
				}
				if (s[irow, jpiv] == 0.0) {
					try {
						throw new Exception();
					} catch (Exception) {
						MessageBox.Show("Singular matrix in routine pinvs", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// Records a one-based pivot column, so zero can mean the row is not used yet.
				indxr[irow - ie1] = jpiv + 1;
				/*Partial pivot with implicit scaling. Resulting row number is irow, and	
				column in je1. . .je2 is jpiv+1. We need to search for the pivot even after we start
				processing rows because of the frequent special structure of the vector s.
				Normalize pivot row.*/
				pivinv = 1.0 / s[irow, jpiv];
				for (j = je1; j <= jsf; j++) s[irow, j] *= pivinv; /*Only columns up to jsf contribute.*/
				s[irow, jpiv] = 1.0;
				/*Reduce all rows except the pivot one.*/
				for (ir = ie1; ir < ie2; ir++) {
					if (indxr[ir - ie1] != jpiv + 1) {
						if (s[ir, jpiv] != 0.0) {
							piv = s[ir, jpiv];
							for (j = je1; j <= jsf; j++) s[ir, j] -= piv * s[irow, j]; /*Only column up to jsf contribute.*/
							s[ir, jpiv] = 0.0;
						}
					}
				}
			}
			// Moves the columns to the right of the square block into c, ordered by pivot column
			// rather than by row.
			icoff = jc1 - je2;
			jp = ie1 - je1; /*Move and reorder result coefficients into c.*/
			for (i = ie1; i < ie2; i++) {
				ic = indxr[i - ie1] + jp;
				for (j = je2; j <= jsf; j++) c[ic - 1, j + icoff, k] = s[i, j];
			}
		}

		void bksub(int ne, int nb, int jf, int k1, int k2)
		{
			int kp, k, nbf, im, i, j;
			double piv;
			nbf = ne - nb;
			im = 1;
			for (k = k2 - 1; k >= k1; k--) {
				// At the first point only the rows after the nbf free variables are eliminated.
				if (k == k1) im = nbf + 1;
				kp = k + 1;
				for (j = 0; j < nbf; j++) {
					piv = c[j, jf, kp];
					for (i = im - 1; i < ne; i++) c[i, jf, k] -= c[i, j, k] * piv;
				}
			}
			for (k = k1; k < k2; k++) {
				kp = k + 1;
				// Puts the solved corrections into column 0 of c in variable order: boundary-block
				// variables first, then the next point's free ones.
				for (i = 0; i < nb; i++) c[i, 0, k] = c[i + nbf, jf, k];
				for (i = 0; i < nbf; i++) c[i + nb, 0, k] = c[i, jf, kp];
			}
		}

		void red(int iz1, int iz2, int jz1, int jz2, int jm1, int jm2, int jmf, int ic1, int jc1, int jcf, int kc)
		{
			/*Reduce columns jmf-nb+1...jm1 with iz1...iz2 rows. Columns jmf...jm2 may
			be affected by this reduction. In place.*/
			int i, j, l;
			double piv;
			// kh maps columns of s onto the matching slots in c saved by pinvs at the previous
			// point.
			int kh = jc1 - jm1;
			int ic = ic1;
			for (j = jz1; j < jz2; j++) {
				for (i = jm1; i < jm2; i++) {
					piv = c[ic, i + kh, kc - 1];
					for (l = iz1; l < iz2; l++) s[l, i] -= s[l, j] * piv;
				}
				piv = c[ic, jcf, kc - 1];
				for (l = iz1; l < iz2; l++) s[l, jmf] -= s[l, j] * piv;
				ic++;
			}
		}
	}
}
