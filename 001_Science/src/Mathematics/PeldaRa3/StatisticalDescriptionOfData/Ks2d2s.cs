/*
 * Computes a two-sample 2D Kolmogorov-Smirnov statistic. Around each point of either sample, the
 * quadrant fractions of the two samples are compared and the largest gap is kept. The two
 * per-sample maxima are averaged into D, and Probability comes from qks using the effective sample
 * size and a correction from each sample's Pearson r. Results live in the fields behind D and
 * Probability, so both read zero until ks2d2s has run.
 */
namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	using System;
	using Science.Mathematics.PeldaRa3.SpecialFunctions;
	/// <summary>
	/// Two-dimensional Kolmogorov-Smirnov test. This version tests two sets of data against each other.
	/// </summary>
	public class Ks2d2s
	{
		#region Private fields
		private double d;
		private double prob;
		#endregion

		public Ks2d2s() { }
		#region Property methods
		/// <summary>
		/// Maximum difference between the quadrant probabilities, including the effect of pairwise sorting.
		/// </summary>
		public double D
		{
			get { return d; }
		}

		/// <summary>
		/// The significance level of D.
		/// </summary>
		public double Probability
		{
			get { return prob; }
		}
		#endregion

		public void ks2d2s(double[] x1, double[] y1, double[] x2, double[] y2) {
			Pearsn pearsnCorrelationTest = new Pearsn();
			KSdist KSprob = new KSdist();
			Quadct pointsAroundLocation = new Quadct();
			int j;
			int n1 = x1.Length;
			int n2 = x2.Length;
			double d1 = 0.0;

			// Quadrant origins come from sample 1. A single Quadct is reused, so each Fa..Fd must
			// be read before the next quadct call overwrites them.
			for (j = 0; j < n1; j++)
			{
				pointsAroundLocation.quadct(x1[j], y1[j], x1, y1);
				double fa = pointsAroundLocation.Fa;
				double fb = pointsAroundLocation.Fb;
				double fc = pointsAroundLocation.Fc;
				double fd = pointsAroundLocation.Fd;
				pointsAroundLocation.quadct(x1[j], y1[j], x2, y2);
				double fa0 = pointsAroundLocation.Fa;
				double fb0 = pointsAroundLocation.Fb;
				double fc0 = pointsAroundLocation.Fc;
				double fd0 = pointsAroundLocation.Fd;
				d1 = Math.Max(d1, Math.Abs(fa - fa0));
				d1 = Math.Max(d1, Math.Abs(fb - fb0));
				d1 = Math.Max(d1, Math.Abs(fc - fc0));
				d1 = Math.Max(d1, Math.Abs(fd - fd0));
			}
			double d2 = 0.0;
			for (j = 0; j < n2; j++)
			{
				pointsAroundLocation.quadct(x2[j], y2[j], x1, y1);
				double fa = pointsAroundLocation.Fa;
				double fb = pointsAroundLocation.Fb;
				double fc = pointsAroundLocation.Fc;
				double fd = pointsAroundLocation.Fd;
				pointsAroundLocation.quadct(x2[j], y2[j], x2, y2);
				double fa0 = pointsAroundLocation.Fa;
				double fb0 = pointsAroundLocation.Fb;
				double fc0 = pointsAroundLocation.Fc;
				double fd0 = pointsAroundLocation.Fd;
				d2 = Math.Max(d2, Math.Abs(fa - fa0));
				d2 = Math.Max(d2, Math.Abs(fb - fb0));
				d2 = Math.Max(d2, Math.Abs(fc - fc0));
				d2 = Math.Max(d2, Math.Abs(fd - fd0));
			}
			d = 0.5 * (d1 + d2);
			// The cast avoids integer division: n1=3, n2=4 gives sqrt(12/7.0) ≈ 1.31 rather than
			// sqrt(1).
			double sqrtnEN = Math.Sqrt(n1 * n2 / (double)(n1 + n2));
			pearsnCorrelationTest.pearsn(x1, y1);
			double r1 = pearsnCorrelationTest.R;
			pearsnCorrelationTest.pearsn(x2, y2);
			double r2 = pearsnCorrelationTest.R;
			// Uncorrelated samples (r1 = r2 = 0) give rr = 1, so the qks argument becomes
			// D·sqrtnEN/(1.25 - 0.75/sqrtnEN).
			double rr = Math.Sqrt(1.0 - 0.5 * (r1 * r1 + r2 * r2));
			prob = KSprob.qks(d * sqrtnEN / (1.0 + rr * (0.25 - 0.75 / sqrtnEN)));
		}
	}
}
