/*
 * Computes x = v · diag(1/w) · uᵀ · b, where any w[j] that is exactly 0 contributes 0 instead of
 * being divided by; u is m by n and v is n by n.
 */
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	class Svbksb
	{
		public Svbksb()
		{
		}

		public void svbksb(double[,] u, double[] w, double[,] v, int m, int n,
			double[] b, double[] x)
		{
			int jj,j,i;
			double s;
			double[] tmp = new double[n];
			for (j=0; j<n; j++) 
			{
				s=0.0;
				if (w[j] != 0.0) 
				{
					for (i=0; i<m; i++) s += u[i, j]*b[i];
					s /= w[j];
				}
				tmp[j]=s;
			}
			for (j=0; j<n; j++) 
			{
				s=0.0;
				for (jj=0; jj<n; jj++) s += v[j, jj]*tmp[jj];
				x[j]=s;
			}
		}
	}
}
