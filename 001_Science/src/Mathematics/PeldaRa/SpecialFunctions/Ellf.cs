using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Ellf
	{
		public Ellf()
		{
		}

		/// <summary>
		/// Computes the elliptic integral of the first kind, F(phi,k) = sin phi · RF(cos² phi, (1 −
		/// k sin phi)(1 + k sin phi), 1).
		/// </summary>
		public	double	ellf(double phi, double ak)
		{
			Rf		obj	=	new Rf();
			double	s	=	System.Math.Sin(phi);
			return		s*obj.rf(System.Math.Cos(phi)*System.Math.Cos(phi),(1.0-s*ak)*(1.0+s*ak),1.0);
		}
	}
}
