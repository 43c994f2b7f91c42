/*
 * Static routines for elliptic integrals and Jacobian elliptic functions. The Carlson forms use
 * duplication: each pass replaces every argument by a quarter of its sum with lambda until their
 * relative spread from the mean drops below a tolerance, then a fixed polynomial in the deviations
 * finishes. Legendre F, E and Π call the Carlson forms with z = 1. sn, cn and dn share one routine
 * that takes 1-k² and a selector. Out-of-range arguments show a message box, and computation then
 * goes on.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.SpecialFunction
{
	public class Elliptic
	{
		public Elliptic()	
		{	
		
		}
		#region Carlson
		
		//CarlsonFirstKind
		public static double CarlsonFirstKind(double x, double y,double z)
		{
			// Valid input: x, y, z non-negative, at most one near zero since every pair sum must
			// reach TINY, and none above BIG.
			double ERRMAX = .08, TINY = 1.5e-38, BIG=3.0e37;
			double THIRD=1.0/3.0, C1=1.0/24.0,C2=0.1,C3=3.0/44.0,C4=1.0/14.0;
			if(Math.Min(Math.Min(x,y),z)<0.0 || Math.Min(Math.Min(x+y,x+z),y+z)<TINY || Math.Max(Math.Max(x,y),z) > BIG)
			{	
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{	
					MessageBox.Show("invalid arguments in rf","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			double alamb,ave,delx,dely,delz,e2,e3,sqrtx,sqrty,sqrtz;
			double xt=x;
			double yt=y;
			double zt=z;
			do
			{
				sqrtx=Math.Sqrt(xt);
				sqrty=Math.Sqrt(yt);
				sqrtz=Math.Sqrt(zt);
				// Shifting by lambda = √x√y+√x√z+√y√z and quartering leaves the integral unchanged
				// while drawing the three arguments toward their mean.
				alamb=sqrtx*(sqrty+sqrtz)+sqrty*sqrtz;
				xt=0.25*(xt+alamb);
				yt=0.25*(yt+alamb);
				zt=0.25*(zt+alamb);
				ave=THIRD*(xt+yt+zt);
				delx=(ave-xt)/ave;
				dely=(ave-yt)/ave;
				delz=(ave-zt)/ave;
			}while(Math.Max(Math.Max(Math.Abs(delx),Math.Abs(dely)),Math.Abs(delz))>ERRMAX);
			// The deviations sum to zero, so delx·dely-delz² equals the full second symmetric sum
			// delx·dely+dely·delz+delz·delx.
			e2=delx*dely-delz*delz;
			e3=delx*dely*delz;
			return (1.0+(C1*e2-C2-C3*e3)*e2+C4*e3)/Math.Sqrt(ave);
		}

		//CarlsonSecondKind
		public static double CarlsonSecondKind(double x, double y,double z)
		{
			double ERRTOL=.05,TINY=1.0e-25,BIG=4.5e21;
			double C1=3.0/14.0,C2=1.0/6.0,C3=9.0/22.0, C4 = 3.0/26.0,C5=.25*C3,C6=1.5*C4;

			// x and y must be non-negative with x+y at least TINY, and z itself must be at least
			// TINY.
			if(Math.Min(x,y)<0.0 || Math.Min(x+y,z)<TINY || Math.Max(Math.Max(x,y),z) > BIG)
			{	
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{	
					MessageBox.Show("invalid arguments in rd","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			double alamb,ave,delx,dely,delz,ea,eb,ec,ed,ee,fac,sqrtx,sqrty,sqrtz,sum,xt,yt,zt;
			xt=x;
			yt=y;
			zt=z;
			sum=0.0;
			fac=1.0;
			do
			{
				sqrtx=Math.Sqrt(xt);
				sqrty=Math.Sqrt(yt);
				sqrtz=Math.Sqrt(zt);
				alamb=sqrtx*(sqrty+sqrtz)+sqrty*sqrtz;
				// Each pass adds fac/(√z(z+lambda)) with fac quartering; the result is 3·sum plus
				// the scaled series.
				sum+=fac/(sqrtz*(zt+alamb));
				fac=0.25*fac;
				xt=0.25*(xt+alamb);
				yt=0.25*(yt+alamb);
				zt=0.25*(zt+alamb);
				// z is weighted three times in the mean, matching its weight in this integral.
				ave=0.2*(xt+yt+3.0*zt);
				delx=(ave-xt)/ave;
				dely=(ave-yt)/ave;
				delz=(ave-zt)/ave;
			}while(Math.Max(Math.Max(Math.Abs(delx),Math.Abs(dely)),Math.Abs(delz))>ERRTOL);
			ea=delx*dely;
			eb=delz*delz;
			ec=ea-eb;
			ed=ea-6.0*eb;
			ee=ed+ec+ec;
			return 3.0*sum+fac*(1.0+ed*(-C1+C5*ed-C6*delz*ee)+delz*(C2*ee+delz*(-C3*ec+delz*C4*ea)))/(ave*Math.Sqrt(ave));
		}

		//CarlsonThirdKind
		public static double CarlsonThirdKind(double x, double y, double z, double p)
		{
			double ERRTOL=.05,TINY=2.5e-13,BIG=9.0e11;
			double C1=3.0/14.0,C2=1.0/3.0,C3=3.0/22.0,C4=3.0/26.0,C5=.75*C3,C6=1.5*C4,C7=.5*C2,C8=C3+C3;
			double alamb=0.0,ans=0.0,ave=0.0,b=0.0,rcx=0.0,rho=0.0,tau=0.0,delx,dely,delp,delz,ea,eb,ec,ed,ee,fac,pt,sqrtx,
				sqrty,sqrtz,sum,xt,yt,zt;
			if(Math.Min(Math.Min(x,y),z) <0.0 || Math.Min(Math.Min(x+y,x+z),Math.Min(y+z,Math.Abs(p))) <TINY ||
				Math.Max(Math.Max(x,y),Math.Max(z,Math.Abs(p))) > BIG)
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{	
					MessageBox.Show("invalid arguments in rj","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			double alpha,beta;
			sum=0.0;
			fac=1.0;
			if(p > 0)
			{
				xt=x;yt=y;zt=z;pt=p;
			}
			else
			{
				// Sorts the arguments: for x=3, y=1, z=2 this gives xt=1, zt=3, yt=6-1-3=2.
				// Nonpositive p is mapped to the positive pt = y+(z-y)(y-x)/(y-p), and rho, tau
				// and rcx are kept for the final correction.
				xt=Math.Min(Math.Min(x,y),z);
				zt=Math.Max(Math.Max(x,y),z);
				yt=x+y+z-xt-zt;
				rho=1.0/(yt-p);
				tau=rho*(zt-yt)*(yt-xt);
				pt=yt+tau;
				b = xt*zt/yt;
				rcx = p*pt/yt;
				rcx=CarlsonDegenerate(b,rcx);
			}
			do
			{
				sqrtx=Math.Sqrt(xt);
				sqrty=Math.Sqrt(yt);
				sqrtz=Math.Sqrt(zt);
				alamb=sqrtx*(sqrty+sqrtz)+sqrty*sqrtz;
				alpha=(pt*(sqrtx+sqrty+sqrtz)+sqrtx*sqrty*sqrtz)*(pt*(sqrtx+sqrty+sqrtz)+sqrtx*sqrty*sqrtz);
				beta=pt*(pt+alamb)*(pt+alamb);
				// Each pass adds fac times the degenerate form of alpha and beta.
				sum=sum+fac*CarlsonDegenerate(alpha,beta);
				fac=0.25*fac;
				xt=0.25*(xt+alamb);
				yt=0.25*(yt+alamb);
				zt=0.25*(zt+alamb);
				pt=0.25*(pt+alamb);
				ave=0.2*(xt+yt+zt+pt+pt);
				delx=(ave-xt)/ave;
				dely=(ave-yt)/ave;
				delz=(ave-zt)/ave;
				delp=(ave-pt)/ave;
			}while(Math.Max(Math.Max(Math.Abs(delx),Math.Abs(dely)),Math.Max(Math.Abs(delz),Math.Abs(delp))) >ERRTOL);
			ea=delx*(dely+delz)+dely*delz;
			eb=delx*dely*delz;
			ec=delp*delp;
			ed=ea-3.0*ec;
			ee=eb+2.0*delp*(ea-ec);
			ans=3.0*sum+fac*(1.0+ed*(-C1+C5*ed-C6*ee)+eb*(C7+delp*(-C8+delp*C4))+
				delp*ea*(C2-delp*C3)-C2*delp*ec)/(ave*Math.Sqrt(ave));
			if(p<=0)
				ans=rho*(tau*ans+3.0*(rcx-CarlsonFirstKind(xt,yt,zt)));
			return ans;
		}
		
		//CarlsonDegenerate
		public static double CarlsonDegenerate(double x, double y)
		{
			double ERRTOL=.04,TINY=1.69e-38,BIG=3.0e37;
			double COMP1 = 1.72e19,COMP2=0.01028196,THIRD=1.0/3.0;
			double C1 = 0.3,C2=1.0/7.0,C3 = 0.375,C4 = 9.0/22.0;

			// Needs x non-negative and y nonzero, with x+|y| within TINY and BIG.
			if(x < 0.0||y==0.0||(x+Math.Abs(y))<TINY ||(x+Math.Abs(y)>BIG) || (y<-COMP1 && x>0.0 && x<COMP2))
			{	
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{	
					MessageBox.Show("invalid arguments in rc","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			double alamb,ave,s,w,xt,yt;
			// For negative y, the arguments are shifted and weighted: x=1, y=-3 gives xt=4, yt=3,
			// w=1/2.
			if(y > 0.0)
			{
				xt= x;
				yt=y;
				w=1.0;
			}
			else
			{
				xt=x-y;
				yt=-y;
				w=Math.Sqrt(x)/Math.Sqrt(xt);
			}
			do
			{
				// Duplication for the two-argument case: lambda = 2√x√y+y.
				alamb=2.0*Math.Sqrt(xt)*Math.Sqrt(yt)+yt;
				xt=0.25*(xt+alamb);
				yt=0.25*(yt+alamb);
				ave=THIRD*(xt+yt+yt);
				s=(yt-ave)/ave;
			}while(Math.Abs(s)>ERRTOL);
			return w*(1.0+s*s*(C1+s*(C2+s*(C3+s*C4))))/Math.Sqrt(ave);
		}

		
		#endregion	

		#region Legendre Functions

		public static double LegendreFirstKindF(double phi, double ak)
		{
			// F = sinφ·RF(cos²φ, 1-k²sin²φ, 1), and q expands to 1-(s·k)².
			double s=Math.Sin(phi);
			return s*CarlsonFirstKind(Math.Cos(phi)*Math.Cos(phi),
				(1.0-s*ak)*(1.0+s*ak),1.0);
		}
		public static double LegendreSecondKindE(double phi, double ak)
		{
			double cc, q;
			double s=Math.Sin(phi);
			cc=Math.Cos(phi)*Math.Cos(phi);
			q=(1.0-s*ak)*(1.0+s*ak);
			// E = sinφ·(RF - (s·k)²·RD/3) with the same arguments as F.
			return s*(CarlsonFirstKind(cc,q,1.0) -(s*ak)*(s*ak)*
				CarlsonSecondKind(cc,q,1.0)/3.0);
		}
		public static double LegendreThirdKindPI(double phi, double en, double ak)
		{
			double enss, c, q;
			double s=Math.Sin(phi);
			enss=en*s*s;
			c=Math.Cos(phi)*Math.Cos(phi);
			q=(1.0-s*ak)*(1.0+s*ak);
			// en enters as p = 1+en·sin²φ, and the third-kind term is subtracted.
			return s*(CarlsonFirstKind(c,q,1.0)-enss*
				CarlsonThirdKind(c,q,1.0,1.0+enss)/3.0);
		}

		#endregion

		#region Jacobian Elliptic Functions (Jacobi Ellip. Function)
		public static double JacobianSn(double u ,double k)
		{	
			// The shared routine takes the complementary parameter 1-k², not k.
			return sncndn(u,1.0-k*k,0);
		}
		public static double JacobianCn(double u, double k)
		{
			return sncndn(u,1-k*k,1);
		}
		public static double JacobianDn(double u, double k)
		{
			return sncndn(u,1-k*k,2);
		}
		private static double sncndn(double uu,double emmc,int returnwhat)
		{
			double CA=.00030;
			bool bo=false;
			double a,b,c=0.0,d=0.0,emc,u,sn,cn,dn;
			int i,ii,l=0;
			double[] em=new double[13];
			double[] en=new double[13];
			emc=emmc;
			u=uu;
			if(emc!=0.0)
			{
				// Negative emc is transformed: emmc -3 gives d=4 and emc 12, u doubles, and at the
				// end sn is halved and cn and dn swap.
				bo=emc<0.0?true:false;
				if(bo)
				{
					d=1.0-emc;
					emc /= -1.0/d;
					u *=(d=Math.Sqrt(d));
				}
				a=1.0;
				dn=1.0;
				// Arithmetic-geometric mean for at most 13 steps, storing a and √emc per step; it
				// stops when they agree within CA·a, and l keeps the step count.
				for(i=1; i<=13;i++)
				{
					l=i;
					em[i-1]=a;
					en[i-1]=emc=Math.Sqrt(emc);
					c=0.5*(a+emc);
					if(Math.Abs(a-emc)<=CA*a) break;
					emc*=a;
					a=c;
				}
				// u is scaled by the final mean, and the stored steps are then walked backward to
				// recover dn and cot.
				u*=c;
				sn=Math.Sin(u);
				cn=Math.Cos(u);
				// When sin u is 0, sn stays 0, cn stays cos u, and dn stays 1.
				if(sn!=0.0)
				{
					a=cn/sn;
					c*= a;
					for(ii=l;ii>=1;ii--)
					{
						b=em[ii-1];
						a*=c;
						c*=dn;
						dn=(en[ii-1]+a)/(b+a);
						a=c/b;
					}
					a=1.0/Math.Sqrt(c*c+1.0);
					sn=(sn>=0.0?a:-a);
					cn=c*sn;
				}
				if(bo)
				{
					a=dn;
					dn=cn;
					cn=a;
					sn/=d;
				}
			}
			else
			{
				// emc 0, that is k=±1, has the closed form sn=tanh u, cn=dn=sech u.
				cn=1.0/Math.Cosh(u);
				dn=cn;
				sn=Math.Tanh(u);
			}
			// Selector 0 returns sn, 1 returns cn, and any other value returns dn.
			if(returnwhat==0) return sn;
			else if(returnwhat==1) return cn;
			else return dn;
		}
		#endregion
	}
}
