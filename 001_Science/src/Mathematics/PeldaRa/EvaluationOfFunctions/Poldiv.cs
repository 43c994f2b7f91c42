namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
	/// <summary>
	/// Summary description for Poldiv.
	/// </summary>
	internal class Poldiv
	{// Source : peldara in C  Page 178; Division of the polynomial by polynomial.
		public Poldiv()
		{
		}

		/// <summary>
		/// Example: u = x^2 - 1 stored as {-1, 0, 1}, v = x - 1 as {-1, 1}: q = {1, 1} (x + 1) and
		/// r = {0, 0, 0}.
		/// </summary>
		public void poldiv(double[] u, int n, double[] v, int nv, double[] q, double[] r)
		{	// Given an N-dimensional polynomial u[0..n], and an NV-dimensional polynomial v[0..nv], divide u/v and determine a quotient polynomial q[0..n],	// and a remainder polynomial r[0..n], with the coefficients of all the polynomials stored in reverse order, and with nv <= n.
			int k,j;

			for (j=0;j<=n;j++) 
			{
				r[j]=u[j];
				q[j]=0.0;
			}
			for (k=n-nv;k>=0;k--) 
			{
				// Each quotient term clears the current leading coefficient of r; v[nv] must be
				// non-zero.
				q[k]=r[nv+k]/v[nv];
				for (j=nv+k-1;j>=k;j--) r[j] -= q[k]*v[j-k];
			}
			// Remainder degree is below nv, so those slots end as zero.
			for (j=nv;j<=n;j++) r[j]=0.0;
		}
	}
}
