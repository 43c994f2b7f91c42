/*
 * Integrates func over [a, b] from midpnt estimates at stages 1 to JMAX = 14, each paired with an
 * h that starts at 1 and shrinks ninefold per stage. From j = K = 5 on, polint extrapolates the
 * pairs at indices j-5 to j-1 to h = 0. It returns that value once its error estimate is below EPS
 * times its size.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.InterpolationAndExtrapolation;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions {
	class Qromo {
		double EPS = 1.0e-9;
		int JMAX = 14, JMAXP = 15, K = 5;

		public Qromo(){

		}

		public double qromo(Function.DoubleToDouble func, double a, double b){
			Midpnt midpnt = new Midpnt();
			Polint polint = new Polint();
			int j, l;
			double[] s = new double[JMAXP+1];
			double[] h = new double[JMAXP+1];
			double[] h1 = new double[K];
			double[] s1 = new double[K];
			double ss, dss;
			
			h[0] = 1.0;
			for(j = 0; j < JMAX; j++){
				s[j] = midpnt.midpnt(func, a, b, j+1);
				if(j >= K){
					for(l = K-1; l >= 0; l--){
						h1[l] = h[j-K+l];
						s1[l] = s[j-K+l];
					}
					polint.polint(h1, s1, K, 0.0);
					ss = polint.Y;
					dss = polint.Error;
					if(Math.Abs(dss) < EPS*Math.Abs(ss))
						return ss;
				}
				s[j+1] = s[j];
				h[j+1] = h[j]/9.0;
			}
			// Throws after the dialog when it does not converge.
			try{ throw new Exception();}
			catch(Exception){
				MessageBox.Show("Too many steps in routing qromo", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw;

			}
		}
	}
}
