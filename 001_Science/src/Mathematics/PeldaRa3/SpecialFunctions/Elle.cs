using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Summary description for Elle.
	/// </summary>
	public class Elle
	{
		public Elle()
		{}
		
		//compute Elliptical Integral of the second kind ELLE

		public double elle(double phi, double ak) 
		{
			Rd rd= new Rd();
			Rf rf= new Rf();
			double cc,q;
			double s2 = Math.Sin(phi);
			cc = Math.Cos(phi)*Math.Cos(phi);
			q = (1.0-s2*ak)*(1.0+s2*ak);
			// E(phi,k) = s * (RF - (s k)^2 * RD / 3), with the same arguments as in ellf.
			return s2*(rf.rf(cc,q,1.0) -(s2*ak*s2*ak)*rd.rd(cc,q,1.0)/3.0);
		}
	}
}
