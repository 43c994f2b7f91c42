/*
 * Evaluates a cubic spline at x from ascending abscissas xa, ordinates ya and second derivatives
 * y2a, and stores the value in Y.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	internal class Splint
	{
		double y;
		public double Y{get{return y;}}
		public Splint()
		{
		}
		public void splint(double[] xa,double[] ya,double[] y2a,int n,double x)
		{
			
		
			int klo=0;
			int khi=n-1;
			
			while (khi-klo > 1) 
			{
				// Bisects to the bracketing interval. For example, klo=0 and khi=9 give
				// k=(11>>1)-1=4.
				int k=((khi+klo+2)>>1)-1;
				if (xa[k] > x) 
				{
					khi=k;
				}
				else klo=k;
			}
			
			double h=xa[khi]-xa[klo];
			if (h == 0.0) 
			{
				try{
						throw new Exception();   
					}
					catch (Exception e)
					{
						MessageBox.Show("Bad xa input to routine splint","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
			}
			
			double a=(xa[khi]-x)/h;
			double b=(x-xa[klo])/h;
			
			 y=a*ya[klo]+b*ya[khi]+((a*a*a-a)*y2a[klo]+(b*b*b-b)*y2a[khi])*(h*h)/6.0;
		}
	}
}
