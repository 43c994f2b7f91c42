using System;
using NR=Science.Mathematics.PeldaRa3;
namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
	/// <summary>
	/// Binomial deviate: n trials with probability pp; works with p no larger than 0.5 and reflects
	/// the result at the end.
	/// </summary>
	public class Binomialdev : Ran
	{
		double pp;
		double p;
		int n;
		double pb;
		int swch=0;

		/* Direct */
		int[] pbits = new int[5];
		ulong uz;
		ulong uo;
		ulong unfin,diff,rltp;

		/* invcdf */
		double[] cdf = new double[64];

		/* poisson */
		double np;
		double glnp;
		double plog,pclog,sq;
		double[] logfact = new double[1024];

		/* gamma */
		NR::SpecialFunctions.Gammln gam = new NR::SpecialFunctions.Gammln();


		public Binomialdev(int nn, double ppp, ulong i) : base(i)
		{
			pp=ppp;
			n=nn;
			// For example pp=0.7 gives p=0.3; dev then returns n-j.
			pb=p=(pp <= 0.5 ? pp : 1.0-pp);
														// Choose method (cutoffs are heuristic):

			if(n <= 64)				//Direct method
			{
				uz=0;
				uo=0xffffffffffffffffUL;
				rltp=0;
				// Takes the first five binary digits of p; pb keeps the fraction left after them.
				for(int k=0;k<5;k++) pbits[k]=(int) (pb*=2.0)& 1;
				pb -= Math.Floor(pb);
				swch=0;
			}
			else if(n*p < 30.0)		//Use inverse cdf method
			{
				// The table covers k from 0 to 63 only, so draws beyond 63 cannot occur; this
				// relies on n*p being below 30.
				cdf[0]=Math.Exp(n*Math.Log(1-p));	//Start at k=0
				for(int k=1; k<64;k++)
				{
					cdf[k]=cdf[k-1]+ Math.Exp(gam.gammln(n+1.0)-gam.gammln(k+1.0)-gam.gammln(n-k+1.0) 
						+ k*Math.Log(p)+(n-k)*Math.Log(1-p));		//kth term
				}
				swch=1;
			}
			else					//Use rejection for large n,pb
			{
				np=n*p;
				glnp=gam.gammln(n+1.0);
				plog=Math.Log(p);
				pclog=Math.Log(1-p);
				sq=Math.Sqrt(np*(1-p));

				// ln(k!) is tabulated for every k up to n only when n fits in the 1024 table.
				if(n < 1024)
				{
					for(int k=0; k <= n; k++) logfact[k]=gam.gammln(k+1.0);
				}
				swch=2;
			}
		}

		public int dev()
		{
			int j;
			
			// A random word is compared with the five bits of p; a trial is settled at the first
			// bit where they differ, and rltp holds whether it came out below p.
			if(swch == 0)
			{
				unfin=uo;
				for(int k=0; k<5;k++)	// Each bit unfinished at start.
				{
					diff = unfin & ((int64() ^ (pbits[k] != 0 ? uo : uz)));
					if(pbits[k] != 0) rltp |= diff; else rltp &= ~diff;
					unfin &= ~diff;		// Remove
				}
				j=0;					// Compare the random bit with that of pb
				for(int k=0; k<n; k++)	// until a clear decision is made for every trial.
				{						// If one is more clear remove unfin bit.
					// Trials still unsettled after five bits are decided with a uniform against
					// the remaining fraction pb.
					if((unfin & 1) != 0) {if (doub() < pb) ++j;}
					else if ((rltp & 1) != 0) ++j;

					unfin >>= 1;
					rltp >>= 1;
				}
			}
			else if(swch == 1)
			{
				int lo,md,hi;
				double cd=doub();
				lo=-1;							//Cumulation cdf by bisection.
				hi=64;
				// Bisection finds the first k whose cdf exceeds cd; a cd beyond cdf[63] gives 64.
				while(hi-lo > 1)
				{
					md=(lo+hi)/2;				//Just do a bisection of cdf.
					if(cd < cdf[md]) hi=md;		//Move the correct endpoint
					else lo=md;
				}
				j=hi;
			}
			else
			{
				double yexp;

				while(true)
				{
					double u=(0.645 * doub());
					double v=(-0.63+1.25 * doub());
					double h;
				
					double vv=v*v;
					if(v >= 0)
					{if(vv > 6.5*u*(0.645-u)*(u+0.2)) continue;}
					else
					{if(vv > 8.4*u*(0.645-u)*(u+0.1)) continue;}
					// Draws j around np by ratio of uniforms; j outside 0..n is rejected.
					j=(int) Math.Floor(sq*(v/u)+np+0.5);

					if(j<0 || j>n) continue;
					h=u*u;
					if(v >= 0)
					{if(vv < 12.25*h*(0.615-u)*(0.92-u)) break;}
					else
					{if(vv < 7.84*h*(0.615-u)*(1.2-u)) break;}
					
					yexp=sq*Math.Exp(glnp+j*plog+(n-j)*pclog-(n < 1024 ? logfact[j]+logfact[n-j] :
						gam.gammln(j+1.0)+gam.gammln(n-j+1.0)));

					if(h < yexp) break;
				}
			}

			// Reflects back when the flipped probability was used.
			if(p != pp) j=n-j;
			return j;
		}
	}
}
