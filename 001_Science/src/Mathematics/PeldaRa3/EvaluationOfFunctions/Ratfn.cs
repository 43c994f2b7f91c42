namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
	/// <summary>
	/// Rational function (p0 + p1 x + ... + p(n-1) x^(n-1)) / (1 + q1 x + ... + q(d-1) x^(d-1)).
	/// The coefficients are stored as p0..p(n-1) followed by q1..q(d-1).
	/// </summary>
	public class Ratfn
	{
		private double[] cofs;
		private int nn, dd;

		/// <summary>
		/// From numerator and denominator coefficients; both are divided by den[0].
		/// </summary>
		public Ratfn(double[] num, double[] den)
		{
			nn = num.Length;
			dd = den.Length;
			cofs = new double[nn + dd - 1];
			for (int j = 0; j < nn; j++) cofs[j] = num[j] / den[0];
			for (int j = 1; j < dd; j++) cofs[j + nn - 1] = den[j] / den[0];
		}

		/// <summary>
		/// From the coefficients already in stored order: n numerator terms and d denominator terms
		/// (the constant 1 of the denominator not stored).
		/// </summary>
		public Ratfn(double[] coffs, int n, int d)
		{
			cofs = (double[])coffs.Clone();
			nn = n;
			dd = d;
		}

		public double Evaluate(double x)
		{
			double sumn = 0.0, sumd = 0.0;
			for (int j = nn - 1; j >= 0; j--) sumn = sumn * x + cofs[j];
			for (int j = nn + dd - 2; j >= nn; j--) sumd = sumd * x + cofs[j];
			return sumn / (1.0 + x * sumd);
		}
	}
}
