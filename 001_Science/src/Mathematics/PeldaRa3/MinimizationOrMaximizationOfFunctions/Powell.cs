using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Minimization of a function in N dimensions by Powell's method.
	/// </summary>
	public class Powell : Linemethod
	{
		private int iter;
		private double fret;

		/// <summary>
		/// Tolerance on the function value.
		/// </summary>
		private double ftol;

		public Powell(Function.ToLastType<double[], double> func)
			: base(func)
		{
			this.ftol = 3.0e-8;
		}
		public Powell(Function.ToLastType<double[], double> func, double ftoll)
			: base(func) 
		{
			this.ftol = ftoll;
		}


	    /// <summary>
	    /// Given a starting point p[0..n-1], Powell's method starts with the unit vectors
	    /// as directions, searches in turn along each direction from the current point p,
	    /// and then resets p to the point where the function was minimized.
	    /// </summary>
	    /// <param name="pp">Starting point.</param>
	    /// <returns>The location of the minimum.</returns>
	    public double[] minimize(double[] pp)
	    {
		int n = pp.Length;
		double[,] ximat = new double[n, n];
		// The initial direction set is the unit vectors, i.e. the columns of the identity matrix.
		for (int i = 0; i < n; i++) ximat[i, i] = 1.0;
		return minimize(pp, ximat);
	    }
	    public double[] minimize(double[] pp, double[,] ximat)
	    {
		int ITMAX = 200;
		double TINY = 1.0e-25;
		double fptt;
		int i,ibig,j;
		int n = pp.Length;
		this.p = pp;
		double[] p0 = new double[n];
		double[] ptt = new double[n];
		xi = new double[n];

		fret = func.Invoke(p);
		for (j = 0; j < n; j++) p0[j] = p[j];
		iter = 0;
		while(true)
		{
			double fp = fret;
			ibig = 0;
			double del = 0.0;
			for (i = 0; i < n; i++) 
			{
				// Direction i is column i of ximat.
				for (j = 0; j < n; j++) xi[j] = ximat[j, i];
				fptt = fret;
				fret = linmin();
				if (fptt - fret > del)
				{
					del = fptt - fret;
					// ibig is stored one-based, so 0 means no direction decreased the function
					// this sweep.
					ibig = i + 1;
				}
			}
			// Relative test on the decrease over one full sweep; TINY keeps it meaningful when fp
			// and fret are both near zero.
			if (2.0*(fp-fret) <= ftol*(Math.Abs(fp)+Math.Abs(fret))+TINY) 
			{
				double[] returnValue = this.p;
				return returnValue;
			}
			// A message is shown and the current point is returned once ITMAX is reached.
			if (iter == ITMAX)
			{
				try
				{
					throw new Exception();
				} 
				catch (Exception)
				{
					MessageBox.Show("powell exceeding maximum iterations.","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return this.p;
				}				
			}
			for (j = 0;j < n;j++)
			{
				// ptt is the extrapolated point twice as far along the sweep's net displacement.
				ptt[j] = 2.0*p[j] - p0[j];
				xi[j] = p[j] - p0[j];
				p0[j] = p[j];
			}
			fptt = func.Invoke(ptt);
			if (fptt < fp) 
			{
				// The new average direction is adopted only when t < 0. This replaces direction
				// ibig, which had the largest decrease, to keep the set from becoming linearly
				// dependent.
				double t = 2.0*(fp-2.0*fret+fptt)*Function.SQR(fp-fret-del)-del*Function.SQR(fp-fptt);
				if (t < 0.0) 
				{
					fret = linmin();
					for (j= 0; j<n; j++) 
					{
						ximat[j,ibig-1] = ximat[j,n-1];
						ximat[j,n-1] = xi[j];
					}
				}
			}
			iter += 1;
		}
	    }
	}
}
