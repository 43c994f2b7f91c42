/*
 * Finds the m roots of the polynomial whose coefficient a[j] multiplies x^j. Each root comes from
 * laguer started at the previous root and loses any imaginary part under 2·EPS of its real size.
 * It is then divided out of the copy ad by synthetic division, and the roots end sorted by
 * ascending real part.
 */
using System;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	class Zroots
	{
		double EPS = 2.0e-6;

		public Zroots()
		{
		}

		public void zroots(Complex[] a, int m, Complex[] roots){
			Laguer laguer = new Laguer();
			int j, jj, i;
			Complex x = new Complex(0.0, 0.0), b, c;
			Complex[] ad = new Complex[m+1];
			for(j = 0; j <= m; j++) ad[j] = a[j];
			for(j = m; j >= 1; j--){
				laguer.Real = x.Real;
				laguer.Imaginary = x.Imaginary;
				laguer.laguer(ad, j);
				x = laguer.Solution;
				if(Math.Abs(x.Imaginary) <= 2.0*EPS*Math.Abs(x.Real))
					x.Imaginary = 0.0;
				roots[j-1] = x;
				b = ad[j];
				for(jj = j-1; jj >= 0; jj--){
					c = ad[jj];
					ad[jj] = b;
					b = x*b + c;
				}
			}
			for(j = 2; j <= m; j++){
				x = roots[j-1];
				for(i = j-1; i >= 1; i--){
					if(roots[i-1].Real <= x.Real) break;
					roots[i] = roots[i-1];
				}
				roots[i] = x;
			}
		}
	}
}
