/*
 * Approximates the gradient of func by forward differences, with one extra evaluation per
 * component.
 */
using System;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	public class Funcd
	{
		private double EPS;
		private Function.ToLastType<double[], double> func;
		public Funcd(Function.ToLastType<double[], double> funcc)
		{
			EPS=1.0e-8;
			func=funcc;
		}
		
		public double[] df(double[] x)
		{
			int n=x.Length;
			double[] df=new double[n];
			
			// v is the same array as x, so each component is perturbed in place and restored
			// before the next one.
			double[] v=x;
			double fold=func(x);
			for(int j=0; j<n; j++)
			{
				double temp=x[j];
				double h=EPS*Math.Abs(temp);
				if(h==0.0) h=EPS;
				v[j]=temp+h;
				// Recomputing h gives the step that was actually represented.
				h=v[j]-temp;
				double fnew=func(v);
				v[j]=temp;
				df[j]=(fnew-fold)/h;
			}
			
			return df;
		}
	}
}
