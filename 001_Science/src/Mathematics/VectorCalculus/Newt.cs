/*
 * Newton's method for n equations vecfunc(x) = 0, updating x in place. Each iteration builds a
 * finite-difference Jacobian with NRfdjac and forms the gradient of f = ½|F|² (NRfmin). It takes
 * the Newton direction from an LU solve, then lets Lnsrch choose how far to move along it. Check
 * ends false when F is small or x stops changing. It ends true when the search stalls at a point
 * where the gradient of f is tiny, or after MAXITS iterations.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.LinearAlgebra;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Summary description for Newt.
	/// </summary>
	class Newt
	{
		/// <summary>
		/// true when convergence in terms of x is achieved; false otherwise
		/// </summary>
		bool check;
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
		/// constructor
		/// </summary>
		public Newt()
		{
		}
		public void newt(double[] x, ToLastType<double[], double[]> vecfunc)
		{
			//REAL function that calls the routines fmin and lnsrch.  
			int MAXITS = 200;
			double TOLF = 1.0e-8;
			double TOLMIN = 1.0e-12;
			double TOLX = 1.0e-14;
			double STPMX = 100.0;

			int i, its, j;
			double d, den, f, fold, stpmax, sum, temp, test;
			int n = x.Length;

			double[,] fjac = new double[n, n];
			double[] fvec, g = new double[n], p = new double[n], xold = new double[n];
			NRfdjac ffdj = new NRfdjac(vecfunc);
			NRfmin ffmin = new NRfmin(vecfunc);

			// Evaluate also stores F(x) in ffmin.Fvec. If x is already a root to 0.01·TOLF, the
			// method returns with x unchanged.
			f = ffmin.Evaluate(x);
			fvec = ffmin.Fvec;
			test = 0.0;
			for (i = 0; i < n; i++)
				if (Math.Abs(fvec[i]) > test) test = Math.Abs(fvec[i]);
			if (test < 0.01 * TOLF) 
			{
				check = false;
				return;
			}
			sum = 0.0;
			for (i = 0; i < n; i++) sum += x[i] * x[i];
			// Caps the line-search step. For example, x = (3, 4) with n = 2 gives 100 · max(5, 2)
			// = 500.
			stpmax = STPMX * Math.Max(Math.Sqrt(sum), (double)n);
			for (its = 0; its < MAXITS; its++) 
			{
				fvec = vecfunc.Invoke(x);
				fjac = ffdj.Evaluate(x, fvec);
				// g = Jᵀ·F, the gradient of ½|F|². Note that fjac is indexed [equation, variable].
				for (i = 0; i < n; i++) 
				{
					sum = 0.0;
					for (j = 0; j < n; j++) 
						sum += fjac[j, i] * fvec[j];
					g[i] = sum;
				}
				for (i = 0; i < n; i++) xold[i] = x[i];
				fold = f;
				for (i = 0; i < n; i++) p[i] = -fvec[i];
				// p starts as -F and is passed to solve as both arguments. Whatever solve leaves
				// in p is the direction handed to the line search.
				LUdcmp flu = new LUdcmp(fjac);
				flu.solve(p, p);
				
				ToLastType<double[], double> ffmin1 = ffmin.Evaluate;
				Lnsrch lns = new Lnsrch();
				lns.lnsrch(xold, fold, g, p, stpmax, ffmin1);
				// Lnsrch's flag is true when it fell back to xold.
				check = lns.Check;
				for(i = 0; i < n; i ++)
					x[i] = lns.X[i];
				f = lns.F;
				test = 0.0;
				for (i = 0; i < n; i++)
					if (Math.Abs(fvec[i]) > test) test = Math.Abs(fvec[i]);
				// Convergence on function values, reported with check false.
				if (test < TOLF) 
				{
					check = false;
					return;
				}

				// The line search stalled. The scaled gradient, divided by max(f, n/2), decides
				// whether this is a local minimum of f rather than a root (check true) or not
				// (false).
				if (check) 
				{	
					test=0.0;
					den = Math.Max(f,0.5*n);
					for (i = 0; i < n; i++) 
					{
						temp = Math.Abs(g[i]) * Math.Max(Math.Abs(x[i]),1.0) / den;
						if (temp > test) test = temp;
					}
					check = (test < TOLMIN ? true : false);
					return;
				}
				// Relative change in x is below TOLX. The method returns with check false, since
				// the stalled case has already returned.
				test = 0.0;
				for (i = 0; i < n; i++) 
				{
					temp = (Math.Abs(x[i] - xold[i])) / Math.Max(Math.Abs(x[i]), 1.0);
					if (temp > test) test = temp;
				}
				if (test < TOLX)
					return;
			}	
			// Reached only after MAXITS iterations. It sets check true and shows a message.
			try
			{
				throw new System.Exception();
			}
			catch(System.Exception)
			{
				check = true;
				MessageBox.Show("MAXITS exceeded in newt", "Invalid method", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
