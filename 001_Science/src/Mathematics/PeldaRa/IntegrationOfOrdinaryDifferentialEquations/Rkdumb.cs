/*
 * Integrates nvar ordinary differential equations from x1 to x2 in nstep equal fourth-order
 * Runge-Kutta steps through Rk4. Each state is stored in column k of Y and its abscissa in Xx,
 * which are read after rkdumb returns.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	/// <summary>
	/// Summary description for Rkdumb.
	/// </summary>
	internal class Rkdumb
	{
		private double[,] y;
		private double[] xx;

		#region Class constructors

		public Rkdumb()
		{
		}

		#endregion

		#region Class methods

		public double[,] Y
		{
			get 
			{
				return y;
			}
		}

		public double[] Xx
		{
			get 
			{
				return xx;
			}
		}

		/// <summary>
		/// Returns values at Nstep + 1 equally spaced on [x1, x2] output
		/// </summary>
		/// <param name="vstart"></param>
		/// <param name="nvar"></param>
		/// <param name="x1"></param>
		/// <param name="x2"></param>
		/// <param name="nstep"></param>
		/// <param name="derivs"></param>
		public void rkdumb(double[] vstart, int nvar , double x1 , double x2 , int nstep , Function.DoubleDoubleAToDoubleA derivs) 
		{			
			Rk4 r4 = new Rk4(nvar);
			int i, k;
			double x, h;
			double[] v = new double[nvar];
			double[] vout = new double[nvar];
			double[] dv = new double[nvar];

			y = new double[nvar, nstep+1];
			xx = new double[nstep+1];	

			for (i = 0; i < nvar; i++) 
			{
				v[i] = vstart[i];
				y[i,0] = v[i];
			}

			xx[0] = x1;
			x = x1;
			// For x1=0, x2=1 and nstep=4, h is 0.25 and Xx becomes 0, 0.25, 0.5, 0.75, 1. Because
			// x is accumulated by adding h, the last entry can differ from x2 by rounding.
			h = (x2-x1)/nstep;

			for (k = 0; k < nstep; k++) 
			{
				dv = derivs(x, v);
				r4.rk4(v, dv ,nvar, x, h, derivs);
				vout = r4.Yout;

				// This check only shows a message box, and the step still goes ahead.
				if((double)(x+h) == x) 
				{
					try
					{
						throw new Exception();
					}
					catch (Exception e)
					{
						MessageBox.Show("Step size too small in routine rkdumb", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}

				x += h;
				xx[k+1] = x;

				for (i = 0; i < nvar; i++) 
				{
					v[i] = vout[i];
					y[i, k+1] = v[i];
				}
			}
		}

		#endregion

	}
}
