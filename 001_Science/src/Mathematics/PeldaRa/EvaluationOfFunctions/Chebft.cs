using System;

namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
	/// <summary>
	/// Chebft returns  Chebyshev coefficients in c as the expansion of the 
	/// function f to n terms.
	/// </summary>
	internal class Chebft
	{
		#region Class constructors

		public Chebft()
		{
		}

		#endregion

		#region Class methods

		public void chebft(double a, double b, double[] c, int n, Function.DoubleToDouble func)
		{
			int k, j;
			double fac, bpa, bma, y;
			double[] f = new double[n];
	
			// Maps y in [-1, 1] to y·bma + bpa in [a, b]. For a = 0 and b = 2, bma = bpa = 1, so
			// -1 maps to 0 and 1 maps to 2.
			bma = 0.5 * (b - a);
			bpa = 0.5 * (b + a);

			for(k = 0;k < n;k++)
			{
				// Samples func at the n zeros of the Chebyshev polynomial T_n. c must hold at
				// least n entries.
				y = Math.Cos(Math.PI * (k + 0.5) / n);
				f[k] = func(y*bma + bpa);
			}

			fac = 2.0 / n;

			for(j = 0;j < n; j++)
			{
				double sum = 0.0;
				for(k = 0; k < n; k++)
					sum += f[k] * Math.Cos(Math.PI * j * (k + 0.5) / n);
				c[j] = fac * sum;
			}
		}

		#endregion
	}
}
