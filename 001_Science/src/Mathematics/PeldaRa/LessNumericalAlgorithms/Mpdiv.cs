/*
 * Divides the multiple-precision u (n digits) by v (m digits) through a reciprocal. v is inverted
 * to n+MACC digits and multiplied by u, which yields n−m+1 quotient digits in q. q·v is then
 * subtracted from u, leaving the m-digit remainder in r.
 */
using Mpmul = Science.Mathematics.PeldaRa3.LessNumericalAlgorithms.Mpmul;
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	/// <summary>
	/// Summary description for Mpdiv.
	/// </summary>
	internal class Mpdiv
	{
		int MACC=6;

		public Mpdiv()
		{
		}

		public void mpdiv(char[] q, char[] r, char[] u, char[] v, int n, int m)
		{
			Mpops mpops=new Mpops();
			Mpmul mpmul=new Mpmul();
			Mpinv mpinv=new Mpinv();

			int i, sign;
			// The shift binds after the addition, so each buffer holds 2·(n+MACC) digits.
			char[] rr=new char[n+MACC << 1];
			char[] scratch=new char[n+MACC << 1];

			mpinv.mpinv(scratch,v,n+MACC,m);
			mpmul.mpmul(rr,scratch,u,n+MACC,n);
			mpops.mpsad(scratch,rr,n+MACC-1,1);
			for (i=0;i<=n-m;i++) q[i]=scratch[i+2];
			mpmul.mpmul(rr,q,v,n-m+1,m);
			mpops.mpsub2(rr,u,rr,n);
			sign=mpops.Sign;
			// A nonzero Sign shows the message, and the remainder is still copied afterwards.
			if (sign != 0)
			{
				try
				{
					throw (new Exception());
				}
				catch(Exception)
				{
					MessageBox.Show("MACC too small in mpdiv","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
			}
			for (i=0;i<m;i++) r[i]=rr[i+1+n-m];
		}
	}
}
