using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	/// <summary>
	/// Polcoe.cs: Routine for getting polynomial coefficients from prescribed (xi,yi ) pairs (§3.5).
	/// Given an array x[0,...,n] which contains the values of the independent variable
	/// and a corresponding array y[0,...,n],
	/// this routine returns in cof[0,...,n] the coefficients of P(x) such that y =P(x).
	/// 
	/// from p.102 of NR (2007)
	/// </summary>
	internal class Polcoe
	{
		public Polcoe()
		{
		}

		/// <summary>
		/// The points x must be distinct, otherwise phi becomes zero and the division fails.
		/// </summary>
		public void polcoe(double[] x, double[] y, int n, double[] cof)
		{
			int k,j,i;
			double phi, ff, b;
			double[] s = new double[n+1];
			// s holds the coefficients of the master polynomial prod(x - x[i]).
			for (i=0;i<=n;i++) s[i]=cof[i]=0.0;
			s[n] = -x[0];
			for (i=1;i<=n;i++) { 
				for (j=n-i;j<=n-1;j++)
					s[j] -= x[i]*s[j+1];
				s[n] -= x[i];
			}
			for (j=0;j<=n;j++) {
				// phi is the derivative of the master polynomial at x[j], evaluated with Horner's
				// rule.
				phi=n+1;
				for (k=n;k>=1;k--)
					phi=k*s[k]+x[j]*phi;
				ff=y[j]/phi;
				b=1.0;
				for (k=n;k>=0;k--) {
					cof[k] += b*ff;
					b=s[k]+x[j]*b;
				}
			}


		}

	}
}
