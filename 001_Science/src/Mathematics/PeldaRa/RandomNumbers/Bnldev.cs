/*
 * Draws binomial deviates, the number of successes in n trials with probability pp, from one Ran1
 * stream seeded at construction. Below 25 trials it counts trials directly. A mean n*p below 1
 * uses a product of uniforms. Larger means use rejection against a Lorentzian curve, and values
 * derived from n and p are cached between calls.
 */
using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	/// <summary>
	/// Summary description for Bnldev.
	/// </summary>
	internal class Bnldev
	{// Source : peldara in C 2nd edition Page 295; binomial deviates.
		public Bnldev(long idum) 
		{
			ob=new Ran1(idum);
        }
		
		private Ran1 ob;
		private Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln gam =new PeldaRa3.SpecialFunctions.Gammln();
		private int nold = -1;
		private double pold = -1.0;
		private double pc,plog,pclog,en,oldg;
		public double bnldev(double pp, int n)
		{
			int j;
			double am,em,g,angle,p,bnl,sq,t,y;
			double p_function;

			// The methods run with p at most 0.5, and the count is mirrored to n minus the count
			// at the end when pp was above 0.5.
			p = (pp <= 0.5 ? pp : 1.0-pp);
			am=n*p;
			if (n < 25) 
			{ 
				bnl=0.0;
				for (j=1;j<=n;j++) if (ob.ran1() < p) ++bnl;
			} 
			else 
			{
				if (am < 1.0) 
				{	g = System.Math.Exp(-am);
					t=1.0;
					for (j=0;j<=n;j++) 
					{	t *= ob.ran1();
						if (t < g) break;
					}
					// If the product never drops below g, j ends at n+1, so it is clamped to n.
					bnl=(j <= n ? j : n);
				} 
				else 
				{	if (n != nold) 
					{	en=n;
						oldg=gam.gammln(en+1.0);
						nold=n;
					} 
					if (p != pold) 
					{	pc=1.0-p;
						plog=System.Math.Log(p);
						pclog=System.Math.Log(pc);
						pold=p;
					}
					sq=System.Math.Sqrt(2.0*am*pc);
					do 
                    {
                        do
                        {
                            angle = 3.141592653589793 * ob.ran1();
                            y = System.Math.Tan(angle);
                            em = sq*y+am;
                        }  while (em < 0.0 || em >= (en+1.0)); // Reject
						em=System.Math.Floor(em);
						p_function=1.2*sq*(1.0+y*y)*System.Math.Exp(oldg-gam.gammln(em+1.0)-gam.gammln(en-em+1.0)+em*plog+(en-em)*pclog);
					} while (ob.ran1() > p_function); // reject
                    bnl=em;
				}
			}
			if (p != pp) bnl=n-bnl;
			return bnl;
		}
	}
}
