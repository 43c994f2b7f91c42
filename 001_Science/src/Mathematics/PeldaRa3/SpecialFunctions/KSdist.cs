namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	using System;
	/// <summary>
	/// Kolmogorov-Smirnov distribution: qks(z) is the probability that the statistic exceeds z.
	/// </summary>
	public class KSdist
	{
		public KSdist(){}

		/// <summary>
		/// Q_KS(z) = 2 * sum over j>=1 of (-1)^(j-1) exp(-2 j^2 z^2); for small z the complement is
		/// summed in its fast-converging form P_KS(z) = sqrt(2 pi)/z * sum exp(-(2j-1)^2 pi^2/(8 z^2)).
		/// </summary>
		public double qks(double z)
		{
			if (z <= 0.0) return 1.0;
			double sum = 0.0;
			if (z < 1.18)
			{
				for (int j = 1; j <= 4; j++)
					sum += Math.Exp(-(2*j-1)*(2*j-1)*Math.PI*Math.PI/(8.0*z*z));
				return 1.0 - Math.Sqrt(2.0*Math.PI)/z*sum;
			}
			for (int j = 1; j <= 3; j++)
				sum += (j % 2 == 1 ? 1.0 : -1.0)*Math.Exp(-2.0*j*j*z*z);
			return 2.0*sum;
		}
	}
}
