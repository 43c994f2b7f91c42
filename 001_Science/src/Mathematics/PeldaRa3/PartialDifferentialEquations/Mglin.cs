using System;

using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.PartialDifferentialEquations
{
	/// <summary>
	/// Complete
	/// modified and working.
	/// </summary>
	public class Mglin
	{
		int n, ng;
		double[][,] rho;
		double[,] uj;
		double[,] uj1;

		public Mglin(double[,] u, int ncycle)
		{
			/*Full Multigrid Algorithm for solution of linear elliptic equation, here the model problem (19.0.5).
			On input u[0..n-1][0..n-1] contains the right-hand side ρ, while on output it returns the solution.
			The dimension n is related to the number of grid levels used in the solution, ng below, by
			n-1=2^ng . ncycle is the number of V-cycles to be used at each level.*/
			n = u.GetLength(0);
			ng = 0;
			int ii = n;
			while ((ii >>= 1) != 0) ng++;
			if ((n - 1) != (1 << ng)) {
				try {
					throw new Exception();
				} catch (Exception) {
					MessageBox.Show("n-1 must be a power of 2 in mglin.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					ng = 0;
					throw;
				}
			}
			ii = n;
			int jj = ng - 1;
			rho = new double[ng][,];
			// The finest level is stored at index ng - 1 and the coarsest, 3x3, at index 0.
			rho[jj] = new double[ii, ii];
			ii = 0;
			while (ii < (n)) {
				for (int j = 0; j < n; j++) rho[jj][ii, j] = u[ii, j];
				ii++;
			} /*Initialize by fine grid restriction of the given rhs.*/
			while (ii > 3) {
				// Each coarser grid has (ii+1)/2 points per side: 33, 17, 9, 5, 3.
				ii = ii / 2 + 1;
				rho[--jj] = new double[ii, ii];
				rstrct(rho[jj], rho[jj + 1]);
			}
			/* Begin the solution with the coarsest grid level.*/
			ii = 3;
			uj = new double[ii, ii];
			slvsml(uj, rho[0]);
			for (int j = 1; j < ng; j++) {
				ii = 2 * ii - 1;
				uj1 = uj;
				uj = new double[ii, ii];
				/*Work our way up to finer grids, with ncycle V-cycles on each level.*/
				interp(uj, uj1);
				uj1 = null;
				// Each finer level gets ncycle V-cycles, recursing down to level 0.
				for (int i = 0; i < ncycle; i++) mg(j, uj, rho[j]);
			} /*Done, so copy solution onto return array in u at full length.*/
			ii = 0;
			while (ii < (n)) {
				for (int j = 0; j < n; j++) u[ii, j] = uj[ii, j];
				ii++;
			}
		}

		~Mglin()
		{
			if (uj != null) uj = null;
			for (int i = 0; i < ng; i++) {
				if (rho[i] != null) rho[i] = null;
			}
		}

		void interp(double[,] uf, double[,] uc)
		{
			/*Coarse-to-fine prolongation by bilinear interpolation. Corresponds to nested iteration. uf
			is input as the coarse-grid correction on entry and is replaced by the interpolated prolonged
			correction on output.*/
			//Copy coarsecorrection into fine-grid variable.
			//Interpolate along alternate rows on this level.
			//Interpolate along alternate columns.
			int nf = uf.GetLength(0);
			int i, j;
			int nc = nf / 2 + 1;
			// Coarse point (j, i) lands on fine point (2j, 2i); the odd fine points are then
			// filled in by interpolation.
			for (i = 0; i < nc; i++) for (j = 0; j < nc; j++) uf[2 * j, 2 * i] = uc[j, i];
			for (i = 0; i < nf; i += 2) {
				for (j = 1; j < nf - 1; j += 2) uf[j, i] = 0.5 * (uf[j + 1, i] + uf[j - 1, i]);
			}
			for (i = 1; i < nf - 1; i += 2) {
				// This pass also fills the odd-odd points, from the values the row pass just set.
				for (j = 0; j < nf; j++) uf[j, i] = 0.5 * (uf[j, i + 1] + uf[j, i - 1]);
			}
		}

		void addint(double[,] uf, double[,] uc, double[,] res)
		{
			/*Does coarse-to-fine interpolation (using interp) and adds correction uc to the ﬁne-grid
			function uf . res and nc are a work array and the size of the next coarser grid, respectively.
			Dimensions: uf [0..2*nc-1-1][0..2*nc-1-1], uc[0..nc-1][0..nc-1], res[0..2*
			nc-1-1][0..2*nc-1-1].*/
			int nf = uf.GetLength(0);
			// res is used only as scratch for the interpolated correction; its earlier contents
			// are overwritten.
			interp(res, uc);
			for (int j = 0; j < nf; j++) {
				for (int i = 0; i < nf; i++) uf[i, j] += res[i, j];
			}
		}

		void slvsml(double[,] u, double[,] rhs)
		{
			/*Solution of the model problem on the coarsest grid, where h = 1/2. The right-hand side is
			input in rhs[0..3][0..3] and the solution is returned in u[0..3][0..3].*/
			double h = 0.5;
			int i,j;
			for (i = 0; i < 3; i++)
			for (j = 0; j < 3; j++) u[i, j] = 0.0;
			// On the 3x3 grid only the centre is unknown, and the five-point equation with zero
			// boundary gives u = -h^2*rho/4.
			u[1, 1] = -h * h * rhs[1, 1] / 4.0;
		}

		void relax(double[,] u, double[,] rhs)
		{
			/*Red-black Gauss-Seidel relaxation for model problem. Updates u[0..nf-1][0..nf-1]
			in place, given the right-hand side rhs[0..nf-1][0..nf-1].*/
			//Sweep over red and black points.
			//Sweep over points of one color.
			int nf = u.GetLength(0);
			double h = 1.0 / (nf - 1);
			double h2 = h * h;
			// Red points (i+j even) are swept first, then black; each color uses only the other
			// color's values, so a sweep is ordered.
			for (int ipass = 0, jsw = 1; ipass < 2; ipass++, jsw = 3 - jsw) {
				for (int j = 1, isw = jsw; j < nf - 1; j++, isw = 3 - isw) {
					// Boundary rows and columns are never touched, keeping the zero Dirichlet
					// values.
					for (int i = isw; i < nf - 1; i += 2) u[i, j] = 0.25 * (u[i + 1, j] + u[i - 1, j] + u[i, j + 1] + u[i, j - 1] - h2 * rhs[i, j]);
				}
			}
		}

		void resid(double[,] res, double[,] u, double[,] rhs)
		{
			/*Given u and rhs evaluate the residual res. Dimensions: res[0..nf-1][0..nf-1],
			u[0..nf-1][0..nf-1], rhs[0..nf-1][0..nf-1].*/
			int i, j;
			int nf = u.GetLength(0);
			double h = 1.0 / (nf - 1);
			double h2i = 1.0 / (h * h);
			for (j = 1; j < nf - 1; j++) {
				// The residual is rhs minus the discrete Laplacian of u, with the Laplacian scaled
				// by 1/h^2.
				for (i = 1; i < nf - 1; i++) res[i, j] = -h2i * (u[i + 1, j] + u[i - 1, j] + u[i, j + 1] + u[i, j - 1] - 4.0 * u[i, j]) + rhs[i, j];
			}
			double z;
			for (i = 0; i < nf; i++) {
				res[nf - 1, i] = z = 0.0;
				res[0, i] = z;
				res[i, nf - 1] = z;
				res[i, 0] = z;
			} /*Set residual to zero on the boundary so the norm of residual is correct*/
		}

		void rstrct(double[,] uc, double[,] uf)
		{
			/*Half-weighting restriction. nc is the coarse-grid dimension, while the ﬁne-grid solution
			uf[0..2*nc-1-1][0..2*nc-1-1] is restricted to the coarse-grid solution uc[0..nc-1]
			[0..nc-1].*/
			int nc = uc.GetLength(0);
			// nf is the last fine index; nc = 5 gives a fine grid of 9 points, indices 0..8.
			int nf = 2 * nc - 2;
			int ic = 2;
			int jf = 1;
			for (jf = 1; jf < nc - 1; jf++, ic += 2) {
				// Half weighting: the centre point weighs 1/2 and each of four neighbours 1/8.
				for (int jc = 1, if_ = 2; jc < nc - 1; jc++, if_ += 2) uc[jc, jf] = 0.5 * uf[if_, ic] + 0.125 * (uf[if_ + 1, ic] + uf[if_ - 1, ic] + uf[if_, ic + 1] + uf[if_, ic - 1]);
			}
			jf = 0;
			for (int jc = 0; jc < nc; jc++, jf += 2) {
				// Boundary values are copied by plain injection from every second fine point.
				uc[jc, 0] = uf[jf, 0];
				uc[jc, nc - 1] = uf[jf, nf];
			}
			jf = 0;
			for (int jc = 0; jc < nc; jc++, jf += 2) {
				uc[0, jc] = uf[0, jf];
				uc[nc - 1, jc] = uf[nf, jf];
			}
		}

		void mg(int j, double[,] u, double[,] rhs)
		{
			/*Recursive multigrid iteration. On input, j is the current level, u[0..nf-1][0..nf-1]
			is the current value of the solution and rhs[0..nf-1][0..nf-1] is the right-hand side.
			On output, u is replaced by the improved solution. The other variables are working
			space, whose sizes are indicated below.*/
			int nf = u.GetLength(0);
			int nc = (nf + 1) / 2;
			if (j == 0) slvsml(u, rhs);
			else {
				double[,] res = new double[nc, nc];
				// v starts at zero, the right initial guess for a correction.
				double[,] v = new double[nc, nc];
				double[,] fu = new double[nf, nf];
				for (int i = 0; i < 1; i++) relax(u, rhs); //Pre-smoothing steps.
				resid(fu, u, rhs);
				// The coarse grid solves for the error driven by the restricted residual, not for
				// the solution.
				rstrct(res, fu); //Restrict defect to coarser grid.
				mg(j - 1, v, res); //Recursive call for coarser correction.
				addint(u, v, fu);
				for (int i = 0; i < 1; i++) relax(u, rhs); //Post-smoothing steps.
			}
		}
	}
}
