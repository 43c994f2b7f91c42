/*
 * Finds a spheroidal eigenvalue by shooting from both ends of (-1, 1) toward a fitting point at
 * zero. sphfpt builds a three-value guess, and Newt refines it through Mshootf, which hands
 * derivs, load1, load2 and score to Shootf to get the mismatch vector. The callbacks read the
 * fields m, n, c2 and dx, plus gmma, x1, x2 and xf, so sphfpt must set them before newt runs.
 */
namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems {

	using System;
	using System.Windows.Forms;
	
	class Sphfpt {
		
		private int N2 = 1;
		private int NTOT = 3;
		private double DXX = 0.0001, dx, gmma, x1, x2, xf;
		private int m = 2, n = 5; // change m and n here!
		private double c2 = 0.5;

		public string sss;

		public Sphfpt() {}

		public void sphfpt() {
			Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations.Newt newt3= new Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations.Newt(NTOT);

			Function.DoubleAToDoubleA mshootf3 = new Function.DoubleAToDoubleA(Mshootf);
			
			int i;
			bool chk;
			double nn;
			
			double[] fvec = new double[NTOT];
			double[] fvec1 = new double[N2];
			double[] fvec2 = new double[NTOT - N2];
	
			dx = DXX;
			
			for (;;) {
				if (m < 0 || n < m) continue;
		
				gmma = 1.0;
				
				nn = n;
				// With m = 2 and n = 5, nn-- supplies 5 and then 4, so gmma = (-0.5*6*5/1) *
				// (-0.5*7*4/2) = -15 * -7 = 105.
				for (i = 1; i <= m; i++) gmma *= -0.5 * (n + i) * (nn--/i);
		
		
				// Eigenvalue guess for the default fields: 5*6 - 2*3 + 0.5*0.5 = 24.25.
				fvec1[0] = n * (n+1) - m * (m+1) + 0.5 * c2;
				
				fvec2[1] = fvec1[0];
				
				fvec2[0] = gmma * (1.0 - (fvec2[1] - c2) * dx / (2 * (
				m + 1)));
				
				fvec[0] = fvec1[0];
				fvec[1] = fvec2[0];
				fvec[2] = fvec2[1];
				
				// The ends sit dx inside ±1 because derivs divides by 1 - x*x, which is zero at
				// ±1.
				x1 = -1.0 + dx;
				x2 = 1.0 - dx;
				xf = 0.0;
				
				newt3.newt(fvec, mshootf3);
				
				fvec1[0] = fvec[0];
				fvec2[0] = fvec[1];
				fvec2[1] = fvec[2];
				
				chk = newt3.Check;
				
				// When Check is set the error is reported and the loop ends without a result.
				if (chk) {
					try {
						throw new Exception();
					} catch (Exception) {
						MessageBox.Show("shootf failed; bad initial guess", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				} else {
					// Only the refined eigenvalue, fvec[0], is reported.
					this.sss = "\tmu(m,n)\r\n = "+Convert.ToString(fvec[0]);
					break;
				}
			}
		}
		
		private double[] Mshootf(double[] v) {
			
			double[] f = new double[3];
			
			Shootf shootf3 = new Shootf();
			
			Function.DoubleDoubleAToDoubleA derivs3 = new Function.DoubleDoubleAToDoubleA(derivs);
			Function.DoubleDoubleAIntIntToDoubleA load13 = new Function.DoubleDoubleAIntIntToDoubleA(load1);
			Function.DoubleDoubleAIntIntToDoubleA load23 = new Function.DoubleDoubleAIntIntToDoubleA(load2);
			Function.DoubleDoubleAToDoubleA score3 = new Function.DoubleDoubleAToDoubleA(score);
														
			shootf3.shootf(N2, NTOT, x1, xf, x2, v, f,
			derivs3, load13, load23, score3);
			
			return f;
		}
		
		private double[] score(double xf, double[] y) {
			
			double[] f = new double[y.Length];
			
			for (int i = 1; i <= 3; i++) f[i-1] = y[i-1];
			
			return f;
		}
		
		private double[] derivs(double x, double[] y) {
			
			double[] f = new double[y.Length];
			
			f[0] = y[1];
			
			f[1] = (2.0 * x * (m + 1.0) * y[1] - (y[2] - c2 * x * x)
			 * y[0])/(1.0 - x * x);
			
			// y[2] carries the eigenvalue, and a zero derivative keeps it constant along the
			// integration.
			f[2] = 0.0;
			
			return f;
		}
		
		private double[] load1(double x1, double[] v1, int nvar, int n2) {
			
			double[] v = new double[3];
			double r;
			
			// The starting value takes the opposite sign of gmma when n - m is odd.
			r = ((n - m) % 2 == 1) ? -gmma : gmma;
			
			v[2] = v1[0];
			v[1] = -(v[2] - c2) * r / (2.0 * (m + 1));
			// The start at x1 is a first-order step of size dx from r, using the slope v[1].
			v[0] = r + v[1] * dx;
			
			return v;
		}
		
		private double[] load2(double x2, double[] v2, int nvar, int n1) {
			
			double[] v = new double[3];
			
			v[2] = v2[2];
			v[0] = v2[1];
			// The slope at x2 comes from the eigenvalue v[2] and the function value v[0].
			v[1] = (v[2] - c2) * v[0] / (2.0 * (m + 1));
			
			return v;
		}
	}
}
