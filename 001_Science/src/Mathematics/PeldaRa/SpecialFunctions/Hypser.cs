/*
 * Sums the hypergeometric series in z with parameters a, b and c, also accumulating its
 * z-derivative in Deriv. Each pass multiplies fac by aa·bb/cc to get a derivative term, then by
 * z/n to get a series term, and raises aa, bb and cc by one. The loop stops when adding a term
 * leaves Series exactly unchanged, within 1000 terms.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Hypser
	{
		Complex series;
		Complex deriv;
		Complex ONE = new Complex(1.0, 0.0);

		public Hypser()
		{
		}

		public Complex Series{
			get{ return series; }
		}

		public Complex Deriv{
			get{ return deriv; }
		}

		public void hypser(Complex a, Complex b, Complex c, Complex z){
			deriv = new Complex(0.0, 0.0);
			int n;
			Complex aa, bb, cc;
			Complex fac = new Complex(1.0, 0.0);
			Complex temp = fac;
			aa = a;
			bb = b;
			cc = c;
			for(n = 1; n <= 1000; n++){
				fac *= aa*(bb/cc);
				deriv.Real += fac.Real;
				deriv.Imaginary += fac.Imaginary;
				fac *= (1.0/n)*z;
				series = temp + fac;
				if(series.Real == temp.Real && series.Imaginary == temp.Imaginary)
					return;
				temp = series;
				aa += ONE;
				bb += ONE;
				cc += ONE;
			}
			// When the loop ends without converging, the error is shown as a dialog and then
			// thrown to the caller.
			try{ throw new Exception(); }
			catch(Exception){
				MessageBox.Show("convergence failure in hypser", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw;
			}
		}
	}
}
