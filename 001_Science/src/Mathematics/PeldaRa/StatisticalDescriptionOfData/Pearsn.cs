/*
 * Computes Pearson's correlation r between x and y, Fisher's z = atanh r and a two-sided
 * significance prob from the t statistic with n−2 degrees of freedom. The three results are
 * exposed through the properties.
 */
using Erfcc = Science.Mathematics.PeldaRa3.SpecialFunctions.Erfcc;
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	class Pearsn
	{
		private double r,prob,z;
		private double TINY=1.0e-20;

		public Pearsn()
		{ }

		public double R
		{
			get
			{
				return r;
			}
		}
		public double Probability
		{
			get
			{
				return prob;
			}
		}
		public double Z
		{
			get
			{
				return z;
			}
		}
		public void pearsn(double[] x, double[] y, ulong n)
		{
			Betai bta=new Betai();
			Erfcc erc=new Erfcc();
			ulong j;
			double yt,xt,t,df;
			double syy=0.0,sxy=0.0,sxx=0.0,ay=0.0,ax=0.0;
			for (j=0;j<n;j++) {
				ax += x[j];
				ay += y[j];
			}
			ax /= n;
			ay /= n;
			for (j=0;j<n;j++) {
				xt=x[j]-ax;
				yt=y[j]-ay;
				sxx += xt*xt;
				syy += yt*yt;
				sxy += xt*yt;
			}
			// TINY keeps the divisor nonzero when either series is constant.
			r=sxy/(System.Math.Sqrt(sxx*syy)+TINY);
			// TINY keeps the log finite at r = ±1.
			z=0.5*System.Math.Log((1.0+r+TINY)/(1.0-r+TINY));
			df=n-2;
			t=r*System.Math.Sqrt(df/((1.0-r+TINY)*(1.0+r+TINY)));
			// betai(df/2, 1/2, df/(df+t²)) converts t into the probability stored in prob.
			prob=bta.betai(0.5*df,0.5,df/(df+t*t));
		}
	}
}
