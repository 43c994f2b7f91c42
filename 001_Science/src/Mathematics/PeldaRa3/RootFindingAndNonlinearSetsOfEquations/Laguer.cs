/*
 * Refines one complex root of a[0] + a[1]x + … + a[m]x^m by Laguerre's method, starting from
 * whatever Solution holds and leaving the result there.
 */
using System;
using M=System.Math;

namespace Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// Summary description for Laguer.
	/// </summary>
	public class Laguer
	{
		public Laguer()
		{}

		private int its;
		private Complex x = new Complex(0,0);

		public int Iteration
		{
			get{return its;}
		}

		public Complex Solution
		{
			get{return x;}
			set{x = value;}
		}

		public void laguer(Complex[] a) 
		{
			double epss=NumericLimits.Epsilon();
			int mr=10;
			int mt=8;
			int mits=mr*mt;
			
			//Fractional values
			double[] frac={0.0,0.5,0.25,0.75,0.13,0.38,0.62,0.88,1.0};	
			Complex dx,b,d,f,g,h,sq,gp,gm,g2;
			int iter=a.Length-1;

			for (int iter1=1; iter1<=mits; iter1++) 
			{
				its=iter1;
				b=a[iter];
				double err=b.Abs;
				d=new Complex(0,0);
				f=new Complex(0,0);

				double abx=x.Abs;
				// Horner's scheme gives b = p(x), d = p'(x) and f = p''(x)/2, while err builds a
				// rounding bound for |p(x)|.
				for (int j=iter-1;j>=0;j--) 
				{
					f=(x*f)+d;
					d=(x*d)+b;
					b=(x*b)+a[j];
					err=b.Abs+(abx*err);
				}

				err *= epss;
				if (b.Abs <= err) return;

				g = d/b;
				g2 = g*g;

				h = g2-(2.0*f/b);
				sq = Complex.Sqrt(((double)(iter-1))*((((double)(iter))*h)-g2));
				gp=g+sq;
				gm=g-sq;

				double abp = gp.Abs;
				double abm = gm.Abs;
				if (abp < abm) gp=gm;

				dx = ((double)iter)/gp;
				// If both denominators are zero, the step goes to a point on a circle of radius 1
				// + |x|.
				Complex xnew = new Complex((1.0+x.Abs)*Math.Cos(iter1),(1.0+x.Abs)*Math.Sin(iter1));
				g=System.Math.Max(abp,abm) > 0.0 ? dx : xnew;
				h= x-g;
				if (x == h) return;
				// Every tenth step takes only a fraction of the step from frac to break limit
				// cycles: iter1 = 10 uses 0.5 and iter1 = 20 uses 0.25.
				x=(iter1 % mr !=0 ? h : x-(frac[iter1/mr]*g));
			}
			
			try {throw new Exception();} 
			catch (Exception) {System.Windows.Forms.MessageBox.Show("too many iterations in laguer", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}
		}
	}


}
