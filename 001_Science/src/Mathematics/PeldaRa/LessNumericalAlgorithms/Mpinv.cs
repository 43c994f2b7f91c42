/*
 * Computes an n-digit reciprocal of v in radix 256. A double-precision estimate built from the
 * leading digits seeds u, and Newton steps then refine u until the correction digits vanish.
 */
using Mpops = Science.Mathematics.PeldaRa.LessNumericalAlgorithms.Mpops;
using Mpmul = Science.Mathematics.PeldaRa3.LessNumericalAlgorithms.Mpmul;
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	/// <summary>
	/// Summary description for Mpinv.
	/// </summary>
	internal class Mpinv
	{
		int MF=4;
		double BI=0.00390625;

		public Mpinv()
		{
		}

		public void mpinv(char[] u, char[] v, int n, int m)
		{

			Mpops mpops=new Mpops();
			Mpmul mpmul=new Mpmul();

			int i, j;
			int e=System.Math.Max(n,m);
			int k, l;
			double vi;
			double ud;
			
			char[] w=new char[1+(e<<1)];
			char[] s=new char[e];

			k=System.Math.Min(MF,m); // Use MF basis radix digits for starting v.
			vi=v[k-1];
			// Up to MF leading digits of v are folded into vi, each lower digit scaled by BI, the
			// reciprocal of 256. The digits of u are then peeled off by taking the integer part
			// and multiplying the fraction by 256.
			for (j=k-2;j>=0;j--) { 
				vi *= BI; vi += v[j]; }
			ud=1.0/vi;
			for (j=0;j<n;j++) {
				i=(int)ud;
				u[j]=(char)i;
				ud=(ud-i)*256.0;
			}

			for(;;) { // Newton’s iteration (9.5.58).
				mpmul.mpmul(w,u,v,n,m);
				for (j=0;j<n;j++) s[j]=w[j+1];
				mpops.mpneg(s,n);
				l=s[0]-254;
				s[0]=(char)l;
				mpmul.mpmul(w,s,u,n,n);
				for (j=0;j<n;j++) u[j]=w[j+1];
				// The loop exits only when digits 1 through n−2 of s are all zero.
				for (j=1;j<n-1;j++) if (s[j] != 0) break; // If it didn’t change returns.
				if (j == n-1) return;
			}
		}
	}
}
