namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
	/// <summary>
	/// Nyström interpolation for the solution of a Fredholm equation of the second kind.
	/// </summary>
	internal class Fredin
	{
		public Fredin()
		{
		}

		/// <summary>
		/// Returns f(x) = g(x) + sum_i ak(x,t[i]) w[i] f[i] for any x in [a,b], from the nodes t,
		/// weights w and solution values f that fred2 left at the n quadrature points.
		/// </summary>
		public double fredin(double x, int n, double a, double b, double[] t, double[] f, double[] w, Function.DoubleToDouble g, Function.DoubleDoubleToDouble ak)
		{
			double sum = 0.0;

			for (int i = 0; i < n; i++) sum += ak(x, t[i]) * w[i] * f[i];
			return g(x) + sum;
		}
	}
}
