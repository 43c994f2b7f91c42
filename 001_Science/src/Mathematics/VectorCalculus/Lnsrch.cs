/*
 * Backtracking line search along direction p from xold. It tries the full step first. If the
 * sufficient-decrease test fails, it shrinks the step multiplier alam, using a quadratic model the
 * first time and a cubic model through the last two trials after that. Each new alam stays between
 * 0.1 and 0.5 of the previous one. The point, its function value and a convergence flag are read
 * afterwards through X, F and Check. When p is longer than stpmax, the caller's p array is
 * rescaled in place.
 */
using System;
using System.Windows.Forms;
using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Summary description for Lnsrch.
	/// </summary>
	class Lnsrch
	{
		/// <summary>
		/// xold
		/// </summary>
		double[] x;
		/// <summary>
		/// true when convergence in terms of x is achieved; false oterwise
		/// </summary>
		bool check;
		/// <summary>
		/// f at x
		/// </summary>
		double f;
		/// <summary>
		/// x
		/// </summary>
		public double[] X
		{
			get{ return x; }
		}
		/// <summary>
		/// convergence
		/// </summary>
		public bool Check
		{
			get
			{
				return check;
			}
		}
		/// <summary>
		/// f at x
		/// </summary>
		public double F
		{
			get
			{
				return f;
			}
		}
		/// <summary>
		/// constructor
		/// </summary>
		public Lnsrch()
		{
		}
		public void lnsrch(double[] xold, double fold, double[] g, double[] p, double stpmax, ToLastType<double[], double> func)
		{
			// alf is the fraction of the predicted decrease a step must achieve; tolx is the
			// relative step size below which the search gives up.
			double alf = 0.0001;
			double tolx = 1.0e-15;

			double a, alam, alam2 = 0.0, alamin, b, disc, f2 = 0.0;
			double rhs1, rhs2, slope = 0.0, sum = 0.0, temp, test, tmplam;
			int i;
			int n = xold.Length;

			x = new double[n];
			check = false;
			for (i = 0; i < n; i++) sum += p[i] * p[i];
			sum = Math.Sqrt(sum);
			// For example, |p| = 200 with stpmax = 100 halves every component.
			if (sum > stpmax) for (i = 0; i < n; i++) p[i] *= stpmax / sum;
			for (i = 0; i < n; i++) slope += g[i] * p[i];
			// slope is the directional derivative g·p. A non-negative value only shows a message
			// box, and the search then continues.
			if (slope >= 0.0) 
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception)
				{
					MessageBox.Show("Roundoff problem in lnsrch.", "Invalid method", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			test = 0.0;
			for (i = 0; i < n; i++) 
			{
				// test is the largest step component relative to max(|xold|, 1). If p is all
				// zeros, test stays 0, so alamin becomes +Infinity and the first pass resets x and
				// sets check.
				temp = Math.Abs(p[i]) / Math.Max(Math.Abs(xold[i]), 1.0);
				if (temp > test) test = temp;
			}
			alamin = tolx / test;
			alam = 1.0;
			for (;;) 
			{ 
				for (i = 0; i < n; i++) x[i] = xold[i] + alam * p[i];

				// f is evaluated before the alamin test, so when x is reset to xold, F still holds
				// the value at the rejected trial point.
				f = func(x);
				if (alam < alamin) 
				{ 
					for (i = 0; i < n; i++) x[i] = xold[i];
					check = true;
					return;
				} 
				else if (f <= fold + alf * alam * slope)
				{
					return;
				}
				else 
				{
					// Minimum of the quadratic through fold, slope and f. Example: fold = 1, slope
					// = -2, f = 3 gives 2 / (2·4) = 0.25.
					if (alam == 1.0) tmplam = -slope / (2.0 * (f - fold - slope));
					else 
					{
						// Cubic through the two latest trials (alam, f) and (alam2, f2); a and b
						// are its cubic and quadratic coefficients.
						rhs1 = f - fold - alam * slope;
						rhs2 = f2 - fold - alam2 * slope;
						a = (rhs1 / (alam * alam) - rhs2 / (alam2 * alam2))/(alam - alam2);
						b = (-alam2 * rhs1 / (alam * alam)
							+ alam * rhs2 / (alam2 * alam2))/(alam - alam2);
						if (a == 0.0) tmplam = -slope / (2.0 * b);
						else 
						{
							disc = b * b - 3.0 * a * slope;
							// With no real minimum, or after clipping at 475, the step is at most
							// halved.
							if (disc < 0.0) tmplam = 0.5 * alam;
							else if (b <= 0.0) tmplam=(-b + Math.Sqrt(disc)) / (3.0 * a);
							else tmplam = -slope / (b + Math.Sqrt(disc));
						}
						if (tmplam > 0.5 * alam) tmplam = 0.5 * alam;
					}
				}
				alam2 = alam;
				f2 = f;
				// Floor of one tenth. For example, alam = 1 with tmplam = 0.05 becomes 0.1.
				alam = Math.Max(tmplam, 0.1 * alam);
			}
		}
	}
}
