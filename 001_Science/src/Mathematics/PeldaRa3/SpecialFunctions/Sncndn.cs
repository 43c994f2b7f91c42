/*
 * Computes the Jacobian elliptic functions sn, cn and dn of argument uu with complementary
 * parameter emmc. The results are read afterwards through Sn, Cn and Dn.
 */
using System;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Summary description for Sncdn.
	/// </summary>
	public class Sncndn
	{
		public double Sn
		{
			get{return sn;}
		}

		public double Cn
		{
			get{return cn;}
		}

		public double Dn
		{
			get{return dn;}
		}

		public Sncndn()
		{}

		private double sn;
		private double cn;
		private double dn;

		private readonly double CA = 1.0e-8;

		public void sncndn(double uu, double emmc) 
		{
			double a,b;
			double c=0.0;
			double d=0;
			double emc,u;
			double[] em = new double[13];
			double[] en = new double[13];
			int i,l=0;
			int ii = 0;
			bool bo;

			emc=emmc;
			u=uu;
			if (emc != 0.0) 
			{
				// A negative emmc is mapped to a positive one by scaling u by sqrt(1 − emmc), and
				// the functions are swapped back at the end.
				bo=(emc<0.0) ;
				if (bo) 
				{
					d=1.0-emc;
					emc /= -1.0/d;
					u *= (d=Math.Sqrt(d));
				}
				a=1.0;
				dn=1.0;
				// A descending arithmetic–geometric mean of up to 13 levels, stopping when a and
				// sqrt(emc) agree within a relative CA.
				for (i=1; i<=13; i++) 
				{
					l=i;
					em[i-1]=a;
					en[i-1]=(emc=Math.Sqrt(emc));
					c=0.5*(a+emc);
					if (Math.Abs(a-emc) <= CA*a) 
					{
						break;
					}
					emc *= a;
					a=c;
				}
				u *= c;
				sn=Math.Sin(u);
				cn=Math.Cos(u);
				// If sn is 0, dn stays 1 and cn stays cos(u).
				if (sn != 0.0) 
				{
					a=cn/sn;
					c *= a;
					for (ii=l; ii>=1; ii--) 
					{
						b=em[ii-1];
						a *= c;
						c *= dn;
						dn=(en[ii-1]+a)/(b+a);
						a=c/b;
					}
					a=1.0/Math.Sqrt(c*c+1.0);
					sn=(sn >= 0.0 ? a : -a);
					cn=c*sn;
				}
				if (bo) 
				{
					a=dn;
					dn=cn;
					cn=a;
					sn /= d;
				}
			} 
			else 
			{
				// emmc = 0 gives the limit sn = tanh u and cn = dn = sech u.
				cn=1.0/Math.Cosh(u);
				dn=cn;
				sn=Math.Tanh(u);
			}
		}
	}
}
