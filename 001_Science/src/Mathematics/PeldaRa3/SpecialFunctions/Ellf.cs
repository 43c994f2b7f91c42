using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Summary description for Ellf.
	/// </summary>
	public class Ellf
	{
		public Ellf()
		{}

		//compute Elliptical Integral of the first kind EllF

		public double ellf(double phi, double ak) 
		{
			Rf rf = new Rf();
			double s = Math.Sin(phi);
			// F(phi,k) = sin(phi) * RF(cos^2 phi, 1 - k^2 sin^2 phi, 1). The product (1 - s k)(1 +
			// s k) loses less precision than 1 - (s k)^2.
			return s*rf.rf(Math.Cos(phi)*Math.Cos(phi),(1.0-s*ak)*(1.0+s*ak),1.0);
		}
	}
}
