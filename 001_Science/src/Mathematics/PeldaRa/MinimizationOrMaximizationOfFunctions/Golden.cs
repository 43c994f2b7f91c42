/*
 * Searches for a minimum of f bracketed by ax, bx and cx by keeping four points x0..x3. Each step
 * evaluates f once at a point placed with the ratios R and C, and the search stops once the
 * bracket is no wider than tol times |x1|+|x2|. It returns the smaller of the last two values and
 * stores its abscissa in Xmin.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Golden
	{
		private double xmin;
		public double Xmin
		{
			get{ return xmin; }
		}
		private double R = (0.61803399);
		private double C = (1.0-0.61803399);
		public Golden()
		{
		}
		public double golden(double ax, double bx, double cx, Function.DoubleToDouble f, double tol)
		{
			double x0,x1,x2,x3;
			double f1,f2;
			x0 = ax;
			x3 = cx;
			if (Math.Abs(cx - bx) > Math.Abs(bx - ax)) 
			{
				x1= bx;
				x2 = bx +(C * (cx-bx));
			}
			else
			{
				x2 = bx;
				x1 = bx - (C * (bx -ax));
			}
			
			f1 = f(x1);
			f2 = f(x2);
			
			while (Math.Abs(x3 - x0) > 
				(tol * (Math.Abs (x1) + Math.Abs (x2))))
			{
				if (f2 < f1)  
				{
					x0 = x1;
					x1 = x2;
					x2 = (R * x1) + (C * x3);
					f1 = f2;
					f2 = f(x2);
				}
				else 
				{
					x3 = x2;
					x2 = x1;
					x1 = (R * x2) + (C * x0);
					f2 = f1;
					f1 = f(x1);
				}
				
			}
			if (f1 < f2) 
			{
				xmin = x1;
				return f1;
			} 
			else 
			{
				xmin = x2;
				return f2;
			}
			
		}
	}
}
