/*
 * Minimizes func from p by conjugate directions. Each iteration passes p and the direction xi to
 * linmin and stops once the relative fall in value is within ftol. Otherwise it forms the next
 * direction from dfunc at p. After ITMAX = 200 iterations a dialog is shown and the method
 * returns.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Frprmn
	{
		int ITMAX = 200;
		double EPS = 1.0e-10;
		int iter;
		double fret;

		public Frprmn()
		{
		}

		public int Iteration {
			get { return iter; }
		}

		public double MinimumValue {
			get { return fret; }
		}

		public void frprmn(double[] p, int n, double ftol, Function.DoubleAToDouble func, Function.DoubleAToDoubleA dfunc){
			Linmin linmin = new Linmin();
			int j, its;
			double gg, dgg, gam, fp;
			double[] g = new double[n];
			double[] h = new double[n];
			double[] xi = new double[n];
			fp = func.Invoke(p);
			xi = dfunc.Invoke(p);
			for(j = 0; j < n; j++){
				g[j] = -xi[j];
				double[] arr = xi;
				int index = j;
				// Writing through arr also sets xi, so linmin first searches along the negative
				// gradient.
				h[j] = arr[index] = g[j];
			}
			for(its = 1; its <= ITMAX; its++){
				iter = its;
				linmin.linmin(p, xi, n, func);
				fret = linmin.ValueAtP;
				if(2.0*Math.Abs(fret-fp) <= ftol*(Math.Abs(fret)+Math.Abs(fp) + EPS))
					return;
				fp = fret;
				xi = dfunc.Invoke(p);
				gg = dgg = 0.0;
				for(j = 0; j < n; j++){
					gg += g[j]*g[j];
					dgg += (xi[j]+g[j])*xi[j];
				}
				if(gg == 0.0)
					return;
				// Since g holds minus the old gradient, gam is (new gradient - old gradient)·new
				// over old·old.
				gam = dgg/gg;
				for(j = 0; j < n; j++){
					g[j] = -xi[j];
					double[] arr = xi;
					int index = j;
					h[j] = arr[index] = g[j] + gam * h[j];
				}
			}
			try{ throw new Exception(); }
			catch(Exception){
				MessageBox.Show("Too many iterations in frprmn", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
