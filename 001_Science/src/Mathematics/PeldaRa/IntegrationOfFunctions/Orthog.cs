/*
 * Computes n recurrence coefficients a and b for orthogonal polynomials from 2n modified moments
 * anu and the given coefficients alpha and beta, filling the table sig row by row from the two
 * rows above.
 */
namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	/// <summary>
	/// Computing quadrature rules, i.e., computing abscissas and weights
	/// </summary>
	internal class Orthog
	{
		#region Class constructors

		public Orthog()
		{
		}

		#endregion

		#region Class methods

		public void orthog(int n , double[] anu, double[] alpha, double[] beta, double[] a, double[] b)
		{
			int k,l;
			int nmax = 2*n;
			double[,] sig = new double[nmax + 1 , nmax + 1];	

			for(k = 2; k < nmax ; k++)
				sig[0, k] = 0.0;

			// After this increment the loop copies all 2n moments, anu[0] to anu[2n-1], into row
			// 1.
			nmax++;

			for(l = 1; l < nmax; l++)
				sig[1, l] = anu[l - 1];

			a[0] = alpha[0]+anu[1]/anu[0];

			b[0] = 0.0;

			for(k = 2; k < n + 1; k++)
			{
				nmax = 2*n - k + 2;

				for(l = k; l < nmax; l++)
					sig[k, l] = sig[k - 1, l + 1]+(alpha[l - 1] - a[k - 2]) * sig[k - 1, l] - b[k - 2] * sig[k - 2, l] + beta[l - 1] * sig[k - 1, l - 1];

				a[k - 1] = alpha[k - 1] + sig[k, k + 1] / sig[k, k] - sig[k - 1, k] / sig[k - 1, k - 1];
				b[k - 1] = sig[k, k] / sig[k - 1, k - 1];
			}
		}

		#endregion
	}
}
