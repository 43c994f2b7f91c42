using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// The class Mpinv does multiple precision inversion using Newton's method, whose errors converge quadratically, i.e., if the
	/// error is e1 = 10^-100, the next errors will be e2 = 10^-200, e3 = 10^-400, etc.
	/// The initial approximation is computed in double precision from the leading digits of v and then
	/// replicated across n bytes.
	/// <para>
	/// see section [1.1]
	/// </para> 
	/// </summary>
	public class Mpinv
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public Mpinv()
		{
		
		}

		/// <summary>
		/// MPINV
		/// </summary>
		/// <param name="u">Array, length n, inverse of V</param>
		/// <param name="v">Array, length m, n&gt;m, divisor to invert</param>
		/// <param name="n">Output length</param>
		/// <param name="m">Input Length</param>
		public void mpinv(char[] u, char[] v, int n, int m)
		{
			int g=4; //number of leading digits of v used for the initial approximation
			double fac=1.0/256.0; //conversion factor for single precision approximation
			MParith p = new MParith();
			Mpmul mpmul = new Mpmul();
			int j, k;
			//Initial approximation
			int maxnm = Math.Max(n,m);
			char[] x = new char[1+(maxnm<<1)];
			char[] w = new char[maxnm];
			j = Math.Min(g, m);
			// The leading bytes of v are read as a number with v[0] as the integer part. For
			// example, {2,128} gives 2.5.
			double t = v[j-1];
			for (k=j-1;k>=1;k--) 
			{
				t *= fac;
				t += v[k-1];//the divisor
			}
			double tt = 1.0/t;
			for (k=1;k<=n;k++) 
			{
				j = (int) tt;
				u[k-1]=(char)j;
				tt=256.0*(tt-j);
			}
       		//u is now the initial approximation.
			//Newton iteration with quadratic (1->2->4->8->...) convergence.
			for (;;) 
			{
				mpmul.mpmul(x,u,v,n,m);
				char i;
				for (j=1;j<=n;j++) w[j-1]=x[j];
				p.mpneg(w,n);
				// After negation the integer byte holds 256 - u*v. Subtracting 254 leaves 2 - u*v,
				// and u*(2-u*v) is the Newton step.
				i = (char)(w[0]-254);
				w[0]=i;//modulus-2
				mpmul.mpmul(x,w,u,n,n);
				for (j=1;j<=n;j++) u[j-1]=x[j];
				// Convergence is reached when every byte from w[1] to w[n-2] is zero, meaning
				// 2-u*v equals 1 to within the last bytes.
				for (j=2;j<=n-1;j++) if (w[j-1] != 0) break;
				if (j == n) return;
			}
		}
	}
}
