/*
 * Computes the Legendre elliptic integral of the third kind from 0 to phi, with parameter en and
 * modulus ak, through Carlson's RF and RJ forms.
 */
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Summary description for Ellpi.
	/// </summary>
	public class Ellpi
	{
		public Ellpi()
		{}
		
		//Compute Elliptical Integral Pi

		public double ellpi(double phi, double en, double ak) 
		{
		
			Rf rf = new Rf();
			double cc,enss,q;
			double s2 = Math.Sin(phi);
			enss=en*s2*s2;
			cc=Math.Cos(phi)*Math.Cos(phi);
			q = (1.0-s2*ak)*(1.0+s2*ak);
			return s2*(rf.rf(cc,q,1.0)
				-enss*Science.Mathematics.SpecialFunction.Elliptic.CarlsonThirdKind(cc,q,1.0,1.0+enss)/3.0);
		}
	}
}
