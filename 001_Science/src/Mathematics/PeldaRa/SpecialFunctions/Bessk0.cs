/*
 * Evaluates bessk0 in two pieces split at x = 2: up to 2 it adds -ln(x/2) times Bessi0's value to
 * a polynomial in x²/4, and above 2 it scales a polynomial in 2/x by e^-x/√x.
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Bessk0
	{
		public Bessk0()
		{
		}
		
		public  double bessk0(double x)
		{
			Bessi0 bi0=new Bessi0();
			double y,ans;
			
			if (x <= 2.0)
			{
				y=x*x/4.0;
				ans=(-Math.Log(x/2.0)*bi0.bessi0(x))+(-0.57721566 +y*(0.4227842 +y*(0.23069756 +y*(0.0348859 +y*(0.00262698 +y*(0.0001075 +y*0.0000074))))));
			}
			else
			{
				y=2.0/x;
				ans=(Math.Exp(-x)/Math.Sqrt(x))*(1.25331414+y*(-0.07832358+y*(0.02189568+y*(-0.01062446+y*(0.00587872+y*(-0.00251540+y*0.00053208))))));
			}
			return ans;
		}
	}
}
