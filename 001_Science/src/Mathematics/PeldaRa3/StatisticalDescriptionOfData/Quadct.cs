namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	/// <summary>
	/// Counts points in quadrants around a central point. Used by 2D Kolmogorov-Smirnov routines.
	/// </summary>
	public class Quadct
	{
		private double fa;
		private double fb;
		private double fc;
		private double fd;

		public Quadct() { }
		#region Property methods
		/// <summary>
		/// The fraction of all points in the upper right quadrant.
		/// </summary>
		public double Fa
		{
			get { return fa; }
		}

		/// <summary>
		/// The fraction of all points in the upper left quadrant.
		/// </summary>
		public double Fb
		{
			get { return fb; }
		}

		/// <summary>
		/// The fraction of all points in the lower left quadrant.
		/// </summary>
		public double Fc
		{
			get { return fc; }
		}

		/// <summary>
		/// The fraction of all points in the lower right quadrant.
		/// </summary>
		public double Fd
		{
			get { return fd; }
		}
		#endregion

		public void quadct(double x, double y, double[] xx, double[] yy)
		{
			int k;
			int npts = xx.Length;
			int na, nb, nc, nd;

			na = nb = nc = nd = 0;
			for (k = 0; k < npts; k++)
			{
				// Ties go down and to the left: yy == y counts as lower and xx == x as left, so
				// the central point itself always lands in quadrant c.
				if (yy[k] > y)
				{
					if (xx[k] > x) na++;
					else nb++;
				}
				else
				{
					if (xx[k] > x) nd++;
					else nc++;
				}
			}
			// With empty arrays, frac is infinite and all four fractions become NaN.
			double frac = 1.0 / npts;
			fa = frac * na;
			fb = frac * nb;
			fc = frac * nc;
			fd = frac * nd;
		}
	}
}
