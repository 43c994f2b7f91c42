/*
 * Turns the recurrence coefficients a and b into Gaussian quadrature nodes and weights. The
 * tridiagonal matrix with diagonal a and off-diagonal sqrt(b) is diagonalised starting from an
 * identity z. The eigenvalues become x, and amu0 times each eigenvector's squared first component
 * becomes w.
 */
using Eigsrt = Science.Mathematics.PeldaRa.Eigensystems.Eigsrt;
using Tqli = Science.Mathematics.PeldaRa.Eigensystems.Tqli;

using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	/// <summary>
	/// Summary description for Gaucof.
	/// </summary>
	internal class Gaucof
	{
		public Gaucof()
		{
		}

		public void gaucof(int n, double[] a, double[] b, double amu0, double[] x, double[] w)
		{
			Eigsrt eigsrt=new Eigsrt();
			Tqli tqli=new Tqli();

			int i,j;
			
			double[,] z=new double[n,n];

			for (i=0;i<n;i++) {
				// b[0] is left unused, and both a and b are overwritten.
				if (i != 0) b[i]=System.Math.Sqrt(b[i]);
				for (j=0;j<n;j++) z[i,j]=(i == j ? 1.0 : 0.0);
			}

			tqli.tqli(a,b,n,z);
			eigsrt.eigsrt(a,z);

			for (i=0;i<n;i++) {
				x[i]=a[i];
				w[i]=amu0*z[0,i]*z[0,i];
			}

		}
	}
}
