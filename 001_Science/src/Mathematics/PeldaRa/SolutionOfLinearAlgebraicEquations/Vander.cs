/*
 * Solves the system Σ x[i]^k w[i] = q[k] for w. It builds c, the coefficients of the polynomial
 * whose roots are x[0..n-1], then finds each w[i] by synthetic division; n=1 gives w[0]=q[0].
 */
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	class Vander
	{
		public Vander()
		{
		}

		public void vander (double[] x, double [] w, double[] q, int n)
		{
			int i,j,k;
			double b,s,t,xx;
			double[] c = new double[n];
			if (n == 1) w[0]=q[0];
			else
			{
				for (i = 0; i < n; i++) c[i]=0.0;
				c[n-1] = -x[0];
				for (i = 1; i < n; i++)
				{
					xx = -x[i];
					for (j = n-1-i; j < n-1; j++) c[j] += xx*c[j+1];
					c[n-1] += xx;
				}
				for (i = 0; i < n; i++)
				{
					xx = x[i];
					t=b=1.0;
					s=q[n-1];
					k=n-1;
					for (j = 1; j < n; j++)
					{
						k--;
						b=c[k+1]+xx*b;
						s += q[k]*b;
						t=xx*t+b;
					}
					w[i]=s/t;
				}
			}
		}
	}
}
