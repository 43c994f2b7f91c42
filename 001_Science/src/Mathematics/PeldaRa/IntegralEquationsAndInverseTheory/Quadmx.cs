using System;

namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
	/// <summary>
	/// Summary description for Quadmx.
	/// </summary>
	internal class Quadmx
	{// Souce : peldara in C Page 789; construct a square matrix that implements Simpson's rule.
		public Quadmx()
		{
		}

		/// <summary>
		/// Returns the n x n matrix I + W K for a kernel cos x cos y on [0, pi], with quadrature
		/// weights from wwghts.
		/// </summary>
		public double[,] quadmx(int n)
		{
			Kermom kermom=new Kermom();
			Wwghts wwghts=new Wwghts();
			int k,l;
			double x,wt,cosx;
            double PI = 3.141592653589793;
            double[] wi = new double[n];
            double[,] a = new double[n, n];

            Function.IntDoubleToDoubleA fx = new Function.IntDoubleToDoubleA(kermom.kermom);

            // n points spaced over [0, pi]; n = 1 divides by zero. Example: n = 5 gives dx = pi/4.
            double dx=PI/(n-1);
			for (k=0;k<n;k++) 
			{
                x = k * dx; // Coordinate of diagonal I of matrix.
				// Weights depend on the row coordinate through kermom, so they are recomputed for
				// each row.
				kermom.X=x;
				wwghts.wwghts(wi,n,dx,fx);
				cosx=System.Math.Cos(x);
				for (l=0;l<n;l++) 
				{
                    
					a[k,l]=wi[l]*cosx*System.Math.Cos(l*dx);
				}
                a[k,k]=a[k,k]+1.0;
			}
            return a;
		}
	}
}
