using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// MPDIV divides the multiple precision number u by v.  The inverse of v is computed with <see cref="Mpinv"/> using g guard digits
	/// and multiplied by u with <see cref="Mpmul"/> to yield the quotient.  Then this quotient is multiplied by the divisor to yield
	/// a product, which is subtracted from the dividend to yield the remainder.
	/// m may be less than n.
	/// MPDIV returns the quotient in q and remainder in r.
	/// 
	/// <para>
	/// see section [1.1]
	/// </para> 
	/// </summary>
	public class Mpdiv
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public Mpdiv()
		{
		
		}

		/// <param name="q">Array, length n-m+1, quotient</param>
		/// <param name="r">Array, length m, remainder</param>
		/// <param name="u">Array, length n, dividend</param>
		/// <param name="v">Array, length m, m&lt;n, divisor to divide by.</param>
		/// <param name="n">length of u in characters</param>
		/// <param name="m">length of v, r in characters</param>
		public void mpdiv(char[] q, char[] r, char[] u, char[] v, int n, int m)
		{
			int g=6;
            MParith p = new MParith();
			Mpmul mpmul = new Mpmul();
			Mpinv mpinv = new Mpinv();
			int j, isign;
			// Since + binds tighter than <<, this allocates (n+g)*2.
			char[] rr = new char[n+g<<1];
			char[] qq = new char[n+g<<1];
			// The inverse is computed to n+g bytes, so g guard bytes absorb the truncation error.
			mpinv.mpinv(qq,v,n+g,m);
			mpmul.mpmul(rr,qq,u,n+g,n);
			// This adds one unit at the last kept byte, so a product just below an integer is not
			// truncated one too low.
			p.mpsad(qq,rr,n+g-1,1);
			// The quotient bytes start two places into qq, after the carry bytes.
			for (j=1;j<=n-m+1;j++) q[j-1]=qq[j+1];
            // Multiplying the quotient back by v and subtracting from u gives the remainder.
            mpmul.mpmul(rr, q, v, n - m + 1, m);
			p.mpsub2(rr,u,rr,n);
			isign=p.Sign;
			if (isign != 0) 
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					System.Windows.Forms.MessageBox.Show("MACC too small in mpdiv","Invalid method",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			// The remainder is the low m bytes of the n-byte difference.
			for (j=1;j<=m;j++) r[j-1]=rr[j+n-m];
		}
	}
}
