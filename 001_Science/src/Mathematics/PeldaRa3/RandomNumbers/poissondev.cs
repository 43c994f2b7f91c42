/*
 * Draws Poisson deviates: for lambda below 5 it multiplies uniforms, otherwise it uses
 * ratio-of-uniforms rejection. Constants and log-factorials are cached between calls.
 */
using System;
using System.Windows.Forms;
using NR=Science.Mathematics.PeldaRa3;
namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
	public class Poissondev : Ran
	{
		double lambda;
		double sqlam,loglam,lamexp;
		double lambold;
		double[] logfact;
		NR::SpecialFunctions.Gammln fun = new NR::SpecialFunctions.Gammln();

		public Poissondev(double llambda, ulong i) : base(i)
		{
			lambda=llambda;
			logfact=new double[1024];
			for(int j=0;j<logfact.Length;j++) logfact[j]=-1.0;
			lambold= -1.0;
		}

		public int dev()
		{
			double x,y=0.0,t,xx=0.0;
			int em;

			if(lambda<5.0)	//Using direct method.
			{
				// exp(-lambda) is recomputed only when lambda changed since the last call.
				if(lambda != lambold)
				{lamexp=Math.Exp(-lambda);}
				em= -1;						
				t=1.0;
				// em counts how many uniforms are multiplied before the product drops to e^-lambda
				// or below.
				do
				{
					++em;
					t *= doub();
				}
				while(t > lamexp);
			}
			else			//Rejection method.
			{
				if(lambda != lambold)
				{
					sqlam=Math.Sqrt(lambda);
					loglam=Math.Log(lambda);
				}
				while(true)
				{
					x=0.64*doub();
					y=-0.68+1.28*doub();
					// Above 13.5 cheap squeeze tests settle most points; otherwise only the exact
					// test is used.
					if(lambda > 13.5)
					{
						xx=y*y;
						if(y>=0)
						{if(xx > 6.6*x*(0.64-x)*(x+0.2)) continue;}
						else 
						{if(xx > 9.6*x*(0.66-x)*(x+0.07)) continue;}
					}

					em=(int)Math.Floor(sqlam*(y/x)+lambda+0.5);
					if(em<0) continue;

					double u2=x*x;
					if(lambda > 13.5)
					{
						if(y>=0)
						{
							if(xx < 15.2*u2*(0.61-x)*(0.8-x))
								break;
						}
						else
						{
							if(xx < 6.76*u2*(0.62-x)*(1.4-x))
								break;
						}
					}

					double g;

					if(em < 1024)
					{
						// A negative entry marks a log-factorial not yet computed, since ln(k!) is
						// never negative.
						if(logfact[em] < 0) 
							logfact[em]=this.fun.gammln(em+1.0);
						g=logfact[em];
					}
					else g=fun.gammln(em+1.0);
					
					t=sqlam*Math.Exp(-lambda+em*loglam-g);
																	//The ratio of Poisson distributions.
					if(u2<t) break;
				}
			}

			lambold=lambda;

			return em;
		}

		public int dev(double llambda)
		{
			lambda=llambda;
			return dev();
		}
	}
}
