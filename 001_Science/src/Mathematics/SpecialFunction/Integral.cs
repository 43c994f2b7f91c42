/*
 * Static Fresnel integrals, cosine and sine integrals, and Dawson's integral. The Fresnel and
 * cosine/sine pairs are each computed together in one private routine, and a selector picks the
 * value to return. Small |x| uses an alternating power series; large |x| uses a complex continued
 * fraction. Failure to converge within MAXIT steps shows a message box.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;
namespace Science.Mathematics.SpecialFunction
{
	public class Integral
	{
		public Integral()
		{
		}
	 
		#region Fresnel Integral
		public static double FresnelS(double x)
		{
			return frenel(x, 1);
		}

		public static double FresnelC(double x)
		{
			return frenel(x, 0);
		}

		private static double frenel(double x, int returnwhat)
		{	
			double eps=6.0e-8,fmin=1e-30,xlim=1.5,pio2 = 1.5707963267948966,pi=3.141592653589793;
			const int MAXIT=100;
			bool odd=true;
			Complex cone=new Complex(1.0,0.0);
			double s,c;
			int k;
			double pix2,sum,term;
			double absx=Math.Abs(x);
			// Below √fmin = 1e-15, S is taken as 0 and C as |x|.
			if(absx < Math.Sqrt(fmin))
			{
				s=0.0;
				c=absx;
			}
			else if(absx <= xlim)
			{
				double sign=1.0,sums=0.0,sumc=absx;
				sum=0.0;
				pix2=pio2*absx*absx;
				term=absx;
				double n=3.0;
				// One series feeds both sums: odd k goes to S and even k to C. For x=1, k=1 adds
				// 0.5236 to S, then k=2 subtracts 0.2467 from C, which starts at 1.
				for(k=1;k<=MAXIT;k++)
				{
					term *= pix2/k;
					sum += sign*term/n;
					double test=Math.Abs(sum)*eps;
					if(odd)
					{
						sign=-sign;
						sums=sum;
						sum=sumc;
					}
					else
					{
						sumc=sum;
						sum=sums;
					}
					if(term<test) break;
					odd = !odd;
					n += 2.0;
				}
				if(k > MAXIT)
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{	
						MessageBox.Show("series failed in frenel","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				s=sums;
				c=sumc;
			}
			else
			{
				// For |x| above 1.5, the continued fraction is combined with e^{iπx²/2} so that d
				// holds C as its real part and S as its imaginary part.
				pix2=pi*absx*absx;
				Complex ctmp=new Complex(1.0,-pix2);
				Complex a=new Complex(1.0/fmin,0.0);
				Complex aold,del,b;
				aold=del=cone/ctmp;
				double m=-1.0;
				for(k=2;k<=MAXIT;k++)
				{
					m += 2.0;
					double p=-m*(m+1.0);
					ctmp+=new Complex(4.0,0.0);
					aold=cone/(p*aold+ctmp);
					a=ctmp+new Complex(p,0.0)/a;
					b=a*aold;
					del*=b;
					if(Math.Abs(b.Real-1.0)+Math.Abs(b.Imaginary)<eps) break;
				}
				if(k>MAXIT)
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{	
						MessageBox.Show("cf failed in frenel","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				ctmp = new Complex(absx, -absx);
				del*=ctmp;
				ctmp = new Complex(0.5,0.5);
				Complex csh=new Complex(Math.Cos(0.5*pix2),Math.Sin(0.5*pix2));
				Complex d =ctmp*(cone-csh*del); 
				c=d.Real;
				s=d.Imaginary;
			}
			// Both integrals are odd, so negative x negates the pair.
			if(x < 0.0)
			{c=-c;s=-s;}
			if(returnwhat==1) return s;
			else return c;
		}
		#endregion
		
		#region Cosine and Sine Integral
		public static double CosineCi(double x)
		{
			return cisi(x,0);
		}

		public static double SineSi(double x)
		{
			return cisi(x,1);
		}

		private static double cisi(double x,int returnwhat)
		{
			double eps=6.0e-8,eulerconst=.57721566;
			const int MAXIT=100;
			double pio2 = 1.5707963, si = 1.0000000000e-30;
			double TWO=2.0;
			bool odd=true;
			Complex cone=new Complex(1.0,0.0);
			double si1, ci1;
			int k;
			double tmp;
			double sum,sumc,sums,sign,fact,err,term;
			double absx=Math.Abs(x);
			if(absx==0.0)
			{
				si1=0.0;
				ci1=-1.0/si;
				if(returnwhat==1) return si1;
				else return ci1;
			}

			// For |x| above 2, the continued fraction is multiplied by e^{-i|x|}: Ci is minus its
			// real part and Si is π/2 plus its imaginary part.
			if(absx > TWO)
			{
				Complex ctmp=new Complex(1.0,absx);
				Complex a1=new Complex(1.0/si,0.0);
				Complex b,aold,del;
				aold=del=cone/ctmp;
				for(k=2;k<=MAXIT;k++)
				{
					tmp=-(k-1)*(k-1);
					ctmp+=new Complex(2.0,0.0);
					aold=cone/(tmp*aold+ctmp);
					a1=ctmp+new Complex(tmp,0.0)/a1;
					b=a1*aold;
					del*=b;
					if(Math.Abs(b.Real-1.0)+Math.Abs(b.Imaginary)<eps) break;
				}
				if(k>MAXIT)
				{
				
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{	
						MessageBox.Show("cf failed in cisi","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				ctmp=new Complex(Math.Cos(absx),-Math.Sin(absx));
				del*=ctmp;
				ci1=-del.Real;
				si1=pio2+del.Imaginary;
			}
			else
			{
				// Below 1e-15, the Ci series part is 0 and Si is |x|; Ci still adds ln|x| and
				// Euler's constant below.
				if(absx < Math.Sqrt(si))
				{
					sumc=0.0;
					sums=absx;
				}
				else
				{
					sum = sums = sumc = 0.0;
					sign=fact=1.0;
					odd=true;
					for(k=1;k<=MAXIT;k++)
					{
						// Term k is |x|^k/(k·k!), with odd k to Si and even k to Ci. For x=1, Si
						// gets 1, then Ci gets -0.25 after the sign flip.
						fact *= absx/k;
						term=fact/k;
						sum+=sign*term;
						err=term/Math.Abs(sum);
						if(odd)
						{
							sign=-sign;
							sums=sum;
							sum=sumc;
						}
						else
						{
							sumc=sum;
							sum=sums;
						}
						if(err<eps) break;
						odd = !odd;
					}
					if(k>MAXIT)
					{
						try
						{
							throw new Exception();
						}
						catch(Exception)
						{	
							MessageBox.Show("maxits exceeded in cisi","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
				si1=sums;
				ci1=sumc+Math.Log(absx)+eulerconst;
			}
			// Si is odd in x, while Ci keeps the value computed from |x|.
			if(x<0.0)si1=-si1;
	
			if(returnwhat==1) return si1;
			else return ci1;
		}
		#endregion
		
		#region Dawson's Integral
		public static double Dawson(double x)
		{
			int H_NTERM=6;
			double H_EPS=.4;
			double C1=2.0/3.0,C2=2.0/5.0, C3 = 2.0/7.0;
			double[] d=new double[7];
			int init=0;
			if(init==0)
			{
				init=1;
				int k;
				// d[k] = exp(-((2k-1)·0.4)²) for k 1 through 6.
				for(k=1;k<=H_NTERM;k++)
					d[k]=Math.Exp(-((2.0*k-1.0)*H_EPS)*((2.0*k-1.0)*H_EPS));
			}
			double x2,xp,xx, e1, e2, sum, ans;
			// Near zero, a short odd series x(1-⅔x²(1-⅖x²(1-2/7x²))) is used.
			if(Math.Abs(x)<0.2)
			{
				x2=x*x;
				ans=x*(1.0-C1*x2*(1.0-C2*x2*(1.0-C3*x2)));
			}
			else
			{
				xx=Math.Abs(x);
				// n0 is the even multiple of H_EPS nearest |x|: for x=1, n0=2 and xp=0.2.
				int n0=2*(int)(0.5*xx/H_EPS+0.5);
				xp=xx-n0*H_EPS;
				e1=Math.Exp(2.0*xp*H_EPS);
				e2=e1*e1;
				int ii=n0+1;
				int iii=ii-2;
				sum=0.0;
				int k;
				// ii and iii step outward as odd offsets from n0, and e1 grows by e2 per term.
				for(k=1;k<=H_NTERM;k++,ii+=2,iii-=2,e1*=e2)
					sum += d[k]*(e1/ii+1.0/(iii*e1));
				// Math.Sign restores the sign, since the integral is odd.
				ans=0.5641895835*Math.Exp(-xp*xp)*Math.Sign(x)*sum;
			}
			return ans;
		}
		#endregion
	}
}
