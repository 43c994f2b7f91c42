namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
	/// <summary>
	/// Summary description for Ddpoly.
	/// </summary>
	internal class Ddpoly
	{// Souce : peldara in C  Page 178; Taylor series expand for polynomial.
		public Ddpoly()
		{
		}

		/// <summary>
		/// Evaluates the polynomial c[0..nc] and its first nd derivatives at x into pd[0..nd].
		/// </summary>
		public void ddpoly(double[] c, int nc, double x, double[] pd, int nd)
		{
			int nnd,j,i;
            double cnst = 1.0;

            pd[0] = c[nc];
			for (j=1;j<=nd;j++)
                pd[j] = 0.0;
			for (i=nc-1;i>=0;i--) 
			{
				// A term of degree nc-i cannot feed derivatives above that order.
				nnd=(nd < (nc-i) ? nd : (nc-i));
				for (j=nnd;j>=1;j--) pd[j]=pd[j]*x+pd[j-1];
				pd[0]=pd[0]*x+c[i];
			}
			// The nested scheme leaves pd[j] as the j-th derivative divided by j!; this multiplies
			// the factorial back. Example: c = {0, 0, 1}, x = 3 gives pd = {9, 6, 2}.
			for (i=2;i<=nd;i++) 
			{
				cnst *= i;
				pd[i] *= cnst;
			}
		}
	}
}
