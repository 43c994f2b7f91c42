using Science.Mathematics.PeldaRa3.SpecialFunctions;
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Class encapsulating a Gaussian distribution.
	/// </summary>
	public class Normaldist:Erf {
		private double mu;
		private double sig;
		
		private const double SQRT2 = 1.4142135623730951;
		private const double normalization = 0.3989422804014327;
		
		public Normaldist()
		{
			mu = 0;
			sig = 1;
		}
		
		/// <summary>
		/// Construction from mean and standard deviation.
		/// </summary>
		public Normaldist(double mmu, double ssig)
		{
			mu = mmu;
			sig = ssig;
			// The check runs after assignment, so a rejected sig is still stored.
			if (sig <= 0.0)
			{
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("bad sig in Normaldist", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
		}
		
		/// <summary>
		/// Returns value of pdf at x.
		/// </summary>
		public double p(double x)
		{
			return normalization / sig * Math.Exp(-0.5 * Function.SQR((x - mu) / sig));
		}
		
		/// <summary>
		/// Returns cdf at x.
		/// </summary>
		public double cdf(double x)
		{
			// cdf = erfc(-(x - mu)/(sig sqrt 2)) / 2, since SQRT2 / 2.0 equals 1/sqrt 2.
			return 0.5 * erfc(-SQRT2 / 2.0 * (x - mu) / sig);
		}
		
		/// <summary>
		/// Returns the inverse cdf at p, using the rational function approximation, then applying one Halley
		/// correction.
		/// </summary>
		public double invcdf(double p)
		{
			if (p <= 0.0 || p >= 1.0)
			{
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("bad p in Normaldist", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
			// inverfc takes its argument in (0, 2), hence 2p. p = 0.5 gives inverfc(1), near 0, so
			// the result is near mu.
			return -SQRT2 * sig * inverfc(2.0 * p) + mu;
		}
	}
}
