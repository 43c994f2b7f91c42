using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// The class Mpsqrt is the square root routine, returning the multiple precision w = sqrt(v) using multiple precision arithmetic.
	/// 
	/// The initial double precision approximation uses the leading bytes of v.
	/// This initial approximation is replicated across n bytes
	/// <para>
	/// see section [1.1]
	/// </para> 
	/// </summary>
	public class Mpsqrt
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public Mpsqrt()
		{
		
		}

		/// <param name="w">array, length n, will contain the square root in MACC</param>
		/// <param name="u">auxilary array, length n</param>
		/// <param name="v">array, length m, containing the value to find the square root of</param>
		/// <param name="n">length of output in char</param>
		/// <param name="m">length of input in char</param>
		public void mpsqrt(char[] w, char[] u, char[] v, int n, int m)
		{
			
			int mf=3; //number of leading bytes used for the initial approximation
			double fac=1.0/256.0; //conversion factor
			MParith p = new MParith();
			Mpmul mpmul = new Mpmul();
			int j,
				isign;
			double x;
			/* Initial approximation */
			char[] r = new char[n<<1];
			char[] s = new char[n<<1];
			int t = Math.Min(m,mf);
			// x is v[0]+v[1]/256+v[2]/65536, built from up to three leading bytes.
			x=v[t-1];
			for (j=t-1;j>=1;j--) 
			{
				x *= fac;
				x += v[j-1];
			}
			// The iteration converges to 1/sqrt(v), and sqrt(v) is recovered at the end by
			// multiplying by v.
			double xx = 1.0/Math.Sqrt(x);
			for (j=1;j<=n;j++) 
			{
				isign = (int)xx;
				u[j-1]=(char)isign;
				xx=256.0*(xx-isign);
			}//u is now the initial square route approximation.
			//Newton iteration
			for (;;) 
			{
				// u*u*v is formed, negated, and reduced by 253 to give 3-u²v, then halved. The
				// step is u ← u(3-u²v)/2.
				mpmul.mpmul(r,u,u,n,n);
				p.mplsh(r,n);
				mpmul.mpmul(s,r,v,n,Math.Min(m,n));
				p.mplsh(s,n);
				p.mpneg(s,n);
				s[0]=(char)(s[0]-253);
				p.mpsdv(s,s,n,2);
				isign=p.Remainder;
				// The loop stops when the correction's bytes from s[1] to s[n-2] are zero, meaning
				// the factor is 1 to within the last bytes.
				for (j=2;j<=n-1;j++) if (s[j-1] != 0) break;
				if (j < n) 
				{
			
					mpmul.mpmul(r,s,u,n,n);
					p.mpmov2(u,r,n);
				}
				else 
				{
					// sqrt(v) = v * (1/sqrt(v)).
					mpmul.mpmul(r,u,v,n,Math.Min(m,n));
					p.mpmov2(w,r,n);
					return;
				}
			}
		}//mpsqrt
	}
}
