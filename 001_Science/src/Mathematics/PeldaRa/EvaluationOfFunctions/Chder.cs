namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
	class Chder
	{
		public Chder()
		{
		}
		/// <summary>
		/// Chebyshev evaluation of the derivative of a function from its Chebyshev coefficients
		/// </summary>
		public void chder(double a,double b,double[] c,double[] cder,int n)
		{
			int j;
			double con;

			// Uses the recurrence c'[j] = c'[j+2] + 2(j+1) c[j+1], downward from the top. n must
			// be at least 2.
			cder[n-1] = 0.0;
			cder[n-2] = 2*(n-1)*c[n-1];
			for (j=n-3; j>=0; j--) cder[j] = cder[j+2]+2*(j+1)*c[j+1];
			// Scales from [-1, 1] to the interval [a, b].
			con=2.0/(b-a);
			for (j=0; j<n; j++) cder[j] *= con;
		}
	}
}
