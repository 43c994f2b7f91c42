/*
 * Computes the Jacobian elliptic functions sn, cn and dn of uu for complementary parameter emmc,
 * and stores them for the Sn, Cn and Dn properties. A descending arithmetic-geometric mean
 * sequence of up to 13 steps stores each a and √e, stopping at 3e-4 relative agreement. The stored
 * steps are then unwound backwards to obtain cn and dn.
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	internal class Sncndn
	{
		double sn;
		double cn;
		double dn;
		double CA=0.0003;
		public Sncndn()
		{
		}
		public double Sn{get{return sn;}}
		public double Cn{get{return cn;}}
		public double Dn{get{return dn;}}
		public void sncndn(double uu,double emmc)
		{
			double a,b;
			
	double c=0,d=0;
			
			double e,f;
			double[] emc=new double[13];
			double[] u=new double[13];
			int i,ii;
			int bo=0;
			bool m=false;
			e=emmc;
			f=uu;
			// A zero emmc takes the else branch: sn=tanh(uu) and cn=dn=1/cosh(uu).
			if(!(e==0)){
				if(e<0){ 
					m=true;
				}
				// A negative emmc is mapped to −emmc·(1−emmc), and uu is scaled by √(1−emmc). At
				// the end, cn and dn are swapped and sn is divided by that root.
				if(m){
				d=1-e;
				e/=-1/d;
				f*=d=Math.Sqrt(d);
				}
				a=1;
				dn=1;
				for(i=1;i<=13;i++){
					bo=i; 
					emc[i-1]=a;
					u[i-1]= e=Math.Sqrt(e); c=0.5*(a+e);
					if(Math.Abs(a-e)<=CA*a) break;
					e *=a;
					a=c;}
				f *= c;
				sn=Math.Sin(f);
				cn=Math.Cos(f);
				if(!(sn==0)){ 
					a=cn/sn; c*=a;
					for(ii=bo;!(ii<1);ii--){
					b=emc[ii-1];
					a *= c;
					c *= dn;
					dn=(u[ii-1]+a)/(b+a);
					a=c/b;}
					a = 1/Math.Sqrt(c*c+1);
					sn = sn>=0? a : -a;
					cn=c*sn;
				}
				if(m){
				a=dn;dn=cn;cn=a;
				sn /= d;
				}
			}
			else{
				cn=1/Math.Cosh(f); dn=cn;
				sn=Math.Tanh(f);
			}
		}
	}
}
