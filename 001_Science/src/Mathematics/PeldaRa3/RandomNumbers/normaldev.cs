/*
 * Returns normal deviates mu+sig*v/u by ratio of uniforms, using quick inner and outer bounds
 * before the exact log test.
 */
using System;
namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
	public class Normaldev : Ran
	{
		double mu;
		double sig;

		public Normaldev(double mmu, double ssig, ulong i) : base(i)
		{mu=mmu;sig=ssig;}

		public virtual double dev()
		{
			double u,v;
			do
			{
				u=doub();
				v=1.7156*(doub()-0.5);
				double x=u-0.449871;
				double y=Math.Abs(v)+0.386595;
				double q=x*x+y*(0.196*y-0.25472*x);
				if(q<=0.27597) break;
				if(q>0.27846) continue;
				if(v*v<=-4.0*Math.Log(u)*u*u) break;
			}
			while(true);

			return mu+sig*v/u;
		}
	}
}
