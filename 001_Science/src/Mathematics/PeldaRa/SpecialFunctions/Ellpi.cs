/*
 * Combines the Rf and Rj helpers, both given cos²φ, (1-ak·sinφ)(1+ak·sinφ) and 1, as sinφ·(rf −
 * en·sin²φ·rj/3).
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Ellpi
	{
		public Ellpi()
		{
		}
		
		public double ellpi(double phi,double en,double ak)
		{
			Rf rff=new Rf();
			Rj rjj=new Rj();
			double enss,cc,qq;
			double ss=Math.Sin(phi);
			enss=en*ss*ss;
			cc=Math.Cos(phi)*Math.Cos(phi);
			qq=(1.0-ss*ak)*(1.0+ss*ak);
			return ss*(rff.rf(cc,qq,1.0)-enss*rjj.rj(cc,qq,1.0,1.0+enss)/3);
		}
	}
}
