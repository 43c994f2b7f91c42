using System;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Downhill simplex minimisation of funk in ndim dimensions.
	/// </summary>
	class Amoeba
	{
		const int NMAX = 50000;
		const double TINY = 1.0e-10;

		public Amoeba()
		{
		}

		/// <summary>
		/// p[ndim+1,ndim] holds the vertices of the starting simplex and y[ndim+1] the values of funk
		/// at them. On return the simplex has shrunk until the fractional spread of y is below ftol;
		/// the best vertex is left in row 0 and its value in y[0].
		/// </summary>
		public void amoeba(double[,] p, double[] y, int ndim, double ftol, Function.DoubleAToDouble funk)
		{
			int i, ihi, ilo, inhi, j, nfunk, mpts = ndim + 1;
			double rtol, swap, ysave, ytry;
			double[] psum = new double[ndim];
			Amotry amotry = new Amotry();

			nfunk = 0;
			getPsum(p, psum, ndim, mpts);
			for (;;)
			{
				// Find the lowest (ilo), highest (ihi) and next-highest (inhi) vertices.
				ilo = 0;
				if (y[0] > y[1]) { ihi = 0; inhi = 1; } else { ihi = 1; inhi = 0; }
				for (i = 0; i < mpts; i++)
				{
					if (y[i] <= y[ilo]) ilo = i;
					if (y[i] > y[ihi])
					{
						inhi = ihi;
						ihi = i;
					}
					else if (y[i] > y[inhi] && i != ihi) inhi = i;
				}
				rtol = 2.0 * Math.Abs(y[ihi] - y[ilo]) / (Math.Abs(y[ihi]) + Math.Abs(y[ilo]) + TINY);
				if (rtol < ftol || nfunk >= NMAX)
				{
					if (nfunk >= NMAX)
					{
						try { throw new Exception(); }
						catch (Exception) { System.Windows.Forms.MessageBox.Show("NMAX exceeded in routine amoeba", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
					}
					// The best vertex goes to row 0.
					swap = y[0]; y[0] = y[ilo]; y[ilo] = swap;
					for (j = 0; j < ndim; j++) { swap = p[0, j]; p[0, j] = p[ilo, j]; p[ilo, j] = swap; }
					break;
				}
				nfunk += 2;
				// Reflect the highest vertex through the opposite face.
				ytry = amotry.amotry(p, y, psum, ndim, funk, ihi, -1.0);
				if (ytry <= y[ilo])
					// Better than the best: stretch further.
					ytry = amotry.amotry(p, y, psum, ndim, funk, ihi, 2.0);
				else if (ytry >= y[inhi])
				{
					// Worse than the second highest: contract along one dimension.
					ysave = y[ihi];
					ytry = amotry.amotry(p, y, psum, ndim, funk, ihi, 0.5);
					if (ytry >= ysave)
					{
						// Still no better: shrink all vertices towards the lowest one.
						for (i = 0; i < mpts; i++)
						{
							if (i != ilo)
							{
								for (j = 0; j < ndim; j++)
									p[i, j] = psum[j] = 0.5 * (p[i, j] + p[ilo, j]);
								y[i] = funk(psum);
							}
						}
						nfunk += ndim;
						getPsum(p, psum, ndim, mpts);
					}
				}
				else --nfunk;
			}
		}

		private void getPsum(double[,] p, double[] psum, int ndim, int mpts)
		{
			for (int j = 0; j < ndim; j++)
			{
				double sum = 0.0;
				for (int i = 0; i < mpts; i++) sum += p[i, j];
				psum[j] = sum;
			}
		}
	}
}
