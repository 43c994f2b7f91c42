namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	using System;
	using Science.Mathematics.PeldaRa3.SpecialFunctions;
	/// <summary>
	/// Two-dimensional Kolmogorov-Smirnov test. This version tests data set one against a theoretical distribution
	/// that is given as a function passed to Ks2d1s.
	/// </summary>
	public class Ks2d1s
	{
		#region Private fields
		private double d1;
		private double prob;
		#endregion

		public Ks2d1s() { }
		#region Property methods
		/// <summary>
		/// Maximum difference between the quadrant probabilities.
		/// </summary>
		public double D1
		{
			get { return d1; }
		}

		/// <summary>
		/// The significance level of D1.
		/// </summary>
		public double Probability
		{
			get { return prob; }
		}
		#endregion

		public void ks2d1s(double[] x1, double[] y1)
		{
			Pearsn pearsnCorrelationTest = new Pearsn();
			KSdist KSprob = new KSdist();
			Quadct pointsAroundLocation = new Quadct();
			Quadvl theoreticalQuadrantProbability = new Quadvl();
			double fa, fb, fc, fd;
			int j;
			int npt1 = x1.Length;

			d1 = 0.0;
			// Every data point serves as an origin. d1 is the largest gap between the data
			// fractions and the quadvl fractions over all points and quadrants.
			for (j = 0; j < npt1; j++)
			{
				pointsAroundLocation.quadct(x1[j], y1[j], x1, y1);
				fa = pointsAroundLocation.Fa;
				fb = pointsAroundLocation.Fb;
				fc = pointsAroundLocation.Fc;
				fd = pointsAroundLocation.Fd;
				theoreticalQuadrantProbability.quadvl(x1[j], y1[j]);
				double fa0 = theoreticalQuadrantProbability.Fa;
				double fb0 = theoreticalQuadrantProbability.Fb;
				double fc0 = theoreticalQuadrantProbability.Fc;
				double fd0 = theoreticalQuadrantProbability.Fd;
				d1 = Math.Max(d1, Math.Abs(fa - fa0));
				d1 = Math.Max(d1, Math.Abs(fb - fb0));
				d1 = Math.Max(d1, Math.Abs(fc - fc0));
				d1 = Math.Max(d1, Math.Abs(fd - fd0));
			}
			pearsnCorrelationTest.pearsn(x1, y1);
			double r1 = pearsnCorrelationTest.R;
			double d;
			// The statistic is scaled by sqrt(N) and by a correction from the correlation
			// coefficient. For N = 100 and r1 = 0, the divisor is 1 + 0.25 - 0.075 = 1.175.
			double sqrtn = Math.Sqrt(npt1);
			d = Math.Sqrt(1.0 - r1 * r1);
			prob = KSprob.qks(d1 * sqrtn / (1.0 + d * (0.25 - 0.75 / sqrtn)));
		}
	}
}
