/*
 * Estimates the integral of FUNC over [a,b]: n = 1 averages the two endpoints (trapezoid), and a
 * larger n applies the midpoint rule on 2^(n-2) equal panels.
 */
namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	class Trapzd
	{
		public Trapzd() { }
		public double trapzd(Function.DoubleToDouble FUNC, double a, double b, int n)
		{
			int it,j;
			double x,tnm,sum,del;

			if (n == 1) { 
				return (0.5*(b-a)*(FUNC.Invoke(a)+FUNC.Invoke(b))); 
			} else { 
				it=1;
				for (j=1;j<n-1;j++) it <<= 1; 
				tnm=it; 
				del=(b-a)/tnm;
				x=a+0.5*del; 
				sum=0.0; 
				for (j=1;j<=it;j++,x+=del) sum += FUNC.Invoke(x); 
				return (b-a)*sum/tnm;
			}
		}
	}
}
