/*
 * Advances ystart, which has nvar components, from x1 to x2 with repeated bsstep calls, handing x
 * in and out through bsstep.X and taking each next step from Hnext. A point is appended to Xp and
 * Yp whenever x has moved more than |Dxsav| since the last saved point, and the end point is
 * always appended. These lists are fields that calls never clear. Nok and Nbad count the steps
 * whose Hdid did or did not equal the requested h.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	class Odebbs
	{
		ArrayList[] yp;
		ArrayList xp = new ArrayList(1);
		public ArrayList Xp {
			get { return xp; }
		}
		
		public ArrayList[] Yp {
			get { return yp; }
		}

		double dxsav;
		public double Dxsav {
			get { return dxsav; }
			set { dxsav = value; }
		}

		int nok, nbad;
		public int Nok {
			get { return nok; }
		}

		public int Nbad {
			get { return nbad; }
		}

		int MAXSTP = 10000;
		double TINY = 1.0e-30;

		public Odebbs(int nvar){
			yp = new ArrayList[nvar];
			for(int i = 0; i < nvar; i++) yp[i] = new ArrayList(1);
		}

		public void odebbs(double[] ystart, int nvar, double x1, double x2, double eps, double h1, double hmin, Function.DoubleDoubleAToDoubleA derivs){
			Bsstep bsstep = new Bsstep();
			int nstp, i;
			double xsav, x, hnext, hdid, h;
			double[] yscal = new double[nvar];
			double[] y = new double[nvar];
			double[] dydx = new double[nvar];

			x = x1;
			h = Math.Sign(x2-x1) * h1;
			nok = nbad = 0;
			for(i = 0; i < nvar; i++) y[i] = ystart[i];
			// Placing xsav two dxsav behind x lets the starting point pass the save test whenever
			// dxsav is not zero.
			xsav = x - dxsav*2.0;
			for(nstp = 1; nstp <= MAXSTP; nstp++){
				dydx = derivs.Invoke(x, y);
				for(i = 0; i < nvar; i++) yscal[i] = Math.Abs(y[i])+Math.Abs(dydx[i]*h)+TINY;
				if(Math.Abs(x-xsav) > Math.Abs(dxsav)){
					xp.Add(x);
					for(i = 0; i < nvar; i++) yp[i].Add(y[i]);
					xsav = x;
				}
				// Cuts a step that would pass x2 so it ends there: with x1 = 0, x2 = 1, x = 0.9
				// and h = 0.2, (0.1)(1.1) > 0, so h becomes 0.1.
				if((x+h-x2)*(x+h-x1) > 0.0) h = x2-x;
				bsstep.X = x;
				bsstep.bsstep(y, dydx, nvar, h, eps, yscal, derivs);
				hdid = bsstep.Hdid;
				hnext = bsstep.Hnext;
				x = bsstep.X;
				if(hdid == h) ++nok;
				else ++nbad;
				if((x-x2)*(x2-x1) >= 0.0){
					for(i = 0; i < nvar; i++) ystart[i] = y[i];
					xp.Add(x);
					for(i = 0; i < nvar; i++) yp[i].Add(y[i]);
					return;
				}
				// Too small a step shows a dialog, and integration then ends with the exception.
				if(Math.Abs(hnext) <= hmin){
					try{ throw new Exception(); }
					catch(Exception){
						MessageBox.Show("Step size too small in odeint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
						throw;
					}
				}
				h = hnext;
			}
			try{ throw new Exception(); }
			catch(Exception){
				MessageBox.Show("Too many steps in routine odeint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw new InvalidOperationException("Too many steps in routine odeint");
			}
		}
	}
}
