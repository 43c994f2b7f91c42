/*
 * Advances n variables by one step h from x using the classical fourth-order Runge–Kutta formula.
 * The caller supplies dydx already evaluated at x, and the result is left in Yout.
 */
using System.Windows.Forms;

using DoubleDoubleAToDoubleA = Science.Mathematics.Function.DoubleDoubleAToDoubleA;


namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	/// <summary>
	/// Summary description for Rk4.
	/// </summary>
	internal class Rk4
	{
		double[] yout;

		public double[] Yout
		{
			get{return yout;}
		}

		public Rk4(int n)
		{
			yout=new double[n];
		}

		public void rk4(double[] y, double[] dydx, int n, double x, double h, DoubleDoubleAToDoubleA derivs) 
		{
			int i;
			double xh,hh,h6;

			double[] k1=new double[n];
			double[] k2=new double[n];
			double[] yt=new double[n];
			hh=h*0.5;
			h6=h/6.0;
			xh=x+hh;

			for (i=0;i<n;i++) yt[i]=y[i]+hh*dydx[i];
			k2=derivs.Invoke(xh,yt);
			for (i=0;i<n;i++) yt[i]=y[i]+hh*k2[i];
			k1=derivs.Invoke(xh,yt);
			for (i=0;i<n;i++) {
				yt[i]=y[i]+h*k1[i];
				// k2 holds the first midpoint slope and k1 the second; after summing them here,
				// yout = y + h/6·(dydx + endpoint slope + 2·(sum of the midpoint slopes)).
				k1[i] += k2[i];
			}
			k2=derivs.Invoke(x+h,yt);
			for (i=0;i<n;i++) yout[i]=y[i]+h6*(dydx[i]+k2[i]+2.0*k1[i]);

		}
	}
}
