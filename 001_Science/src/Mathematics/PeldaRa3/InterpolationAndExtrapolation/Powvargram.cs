/*
 * Fits a power-law variogram nug² + alph·r^beta to scattered data, with beta 1.5 and nug 0 by
 * default. MPowvargram finds alph by least squares over every unordered pair of points, matching
 * r^beta against half the squared value difference minus nug². powvargram then evaluates the
 * fitted curve.
 */
namespace Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation {
	using System;
	/// <summary>
	/// Summary description for Powvargram.
	/// </summary>
	public class Powvargram {
		public Powvargram(double [,] x, double [] y) {
			MPowvargram(x, y, 1.5, 0.0);
		}

		public Powvargram(double [,] x, double [] y, double beta, double nug) {
			MPowvargram(x, y, beta, nug);
		}

		private void MPowvargram(double [,] x, double [] y, double beta, double nug) {
			bet=beta;
			nugsq=nug*nug;
			int npt=x.GetLength(0);
			int ndim=x.GetLength(1);
			double dist;
			double sumd2=0.0d, sumdv=0.0d;
			for (int j=0;j<npt;j++) {
				int k=j+1;
				for (;k<npt; k++) {
					dist=0.0f;
					for (int l=0;l<ndim;l++) dist +=Function.SQR(x[j,l]-x[k,l]);
					dist=Math.Pow(dist,0.5*beta);
					sumdv += dist*(0.5f*Function.SQR(y[j]-y[k])-nugsq);
					sumd2 += Function.SQR(dist);
				}
			}
			alph=sumdv/sumd2;
		}

		public double powvargram(double r) {
			return nugsq+alph*Math.Pow(r,bet);
		}

		private double alph, bet, nugsq;
	}
}
