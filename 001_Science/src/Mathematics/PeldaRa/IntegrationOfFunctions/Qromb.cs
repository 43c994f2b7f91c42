/*
 * Romberg integration. Successive Trapzd refinements are stored against a step measure h that
 * shrinks fourfold per level. From the sixth level on, Polint extrapolates the last K=5 estimates
 * to h=0.
 */
using System;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	internal class Qromb
	{
		double EPS=1.0e-6;
		int JMAX=20;
		int JMAXP=21;
		int K=5;
		public Qromb()
		{
		}
		public double qromb(Function.DoubleToDouble func, double a, double b)
{
Science.Mathematics.PeldaRa.InterpolationAndExtrapolation.Polint pp=new Science.Mathematics.PeldaRa.InterpolationAndExtrapolation.Polint();
			Trapzd trap=new Trapzd();
			double[] s=new double[JMAXP+1];
			double[] h=new double[JMAXP+1];
	int j;
	h[0]=1.0;
	for (j=0;j<JMAX;j++)
	{
		s[j]=trap.trapzd(func,a,b,j+1);
		if (j >= K) 
		{
			double[] x=new double[K];
			double[] y=new double[K];
			for(int i=0;i<K;i++)
			{
				x[i]=h[j+1-K+i];
				y[i]=s[j+1-K+i];
			}
			
			pp.polint(x,y,K,0.0);
			// Accepts the result once Polint's error estimate is below 1e-6 of the extrapolated
			// value. If all 20 levels pass without that, the last extrapolation is returned.
			if (Math.Abs(pp.Error) < EPS*Math.Abs(pp.Y)) return pp.Y;
		}
		h[j+1]=0.25*h[j];
	}
			return pp.Y;

		}
	}
}
