/*
 * Evaluates at x, by Neville's scheme, the polynomial through the n points (xa, ya), leaving the
 * value in Y and the last correction added, an error estimate, in Error.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	class Polint
	{
		double y, dy;

		public Polint()
		{
		}

		public double Y {
			get {
				return y;
			}
		}

		public double Error {
			get{
				return dy;
			}
		}

		public void polint(double[] xa, double[] ya, int n, double x){
			int i, m, ns = 0;
			double den, dif, dift, ho, hp, w;
			double[] c = new double[n];
			double[] d = new double[n];
			dif = Math.Abs(x-xa[0]);
			for(i = 0; i < n; i++){
				if((dift = Math.Abs(x-xa[i])) < dif){
					ns = i;
					dif = dift;
				}
				c[i] = ya[i];
				d[i] = ya[i];
			}
			// Starts from the ya at the xa nearest x; xa = {0, 1, 2} with x = 1.2 gives ns = 1.
			y = ya[ns--];
			for(m = 0; m < (n-1); m++){
				for(i = 0; i < (n - m - 1); i++){
					ho = xa[i] - x;
					hp = xa[i+m+1] - x;
					w = c[i+1] - d[i];
					if((den = ho - hp) == 0.0){
						try{ throw new Exception(); }
						catch(Exception){
							MessageBox.Show("Error in routine polint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					den = w/den;
					d[i] = hp*den;
					c[i] = ho*den;
				}
				// Choosing c or d by where ns sits keeps the correction path centred on x.
				y +=(dy=(2*(ns+1) < (n-m-1) ? c[ns+1] : d[ns--]));
			}
		}
	}
}
