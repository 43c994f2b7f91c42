using System;

namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
	/// <summary>
	/// Levin transformation for accelerating a series: next() takes the n-th partial sum, its
	/// remainder estimate omega and the parameter beta, and returns the current estimate of the
	/// limit. The table of numerators and denominators is updated one column per call.
	/// </summary>
	public class Levin
	{
		private double[] numer, denom;
		private int n;
		private double small, lastval;

		/// <summary>
		/// nmax bounds the number of calls of next(); epss, a convergence tolerance, is not used,
		/// since no caller reads a convergence flag.
		/// </summary>
		public Levin(int nmax, double epss)
		{
			numer = new double[nmax];
			denom = new double[nmax];
			n = 0;
			lastval = 0.0;
			small = double.Epsilon * 10.0;
		}

		public double next(double sum, double omega, double beta)
		{
			double fact, ratio, term, val;
			term = 1.0 / (beta + n);
			denom[n] = term / omega;
			numer[n] = sum * denom[n];
			if (n > 0)
			{
				// Recurrence across the table; term carries the power ((beta+n-1)/(beta+n))^(j-1).
				ratio = (beta + n - 1) * term;
				for (int j = 1; j <= n; j++)
				{
					fact = (n - j + beta) * term;
					numer[n - j] = numer[n - j + 1] - fact * numer[n - j];
					denom[n - j] = denom[n - j + 1] - fact * denom[n - j];
					term = term * ratio;
				}
			}
			n++;
			val = Math.Abs(denom[0]) < small ? lastval : numer[0] / denom[0];
			return (lastval = val);
		}
	}
}
