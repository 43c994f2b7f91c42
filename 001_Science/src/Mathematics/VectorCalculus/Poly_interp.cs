/*
 * Interpolates with Neville's algorithm through the mm table points starting at index jl. c and d
 * hold the upward and downward corrections of the tableau, and y starts from the point nearest x.
 * Each column adds one correction, and the last correction is kept in dy as an error estimate,
 * which Qromb tests for convergence.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace Science.Mathematics.VectorCalculus
{
	class Poly_interp : Base_interp
	{
		public double dy;
		
		public Poly_interp(double[] xv,double[] yv,int m) : base(xv,yv,m)
		{
			dy=0;
		}
		
		public override double rawinterp(int jl,double x)
		{
			int i,m,ns=0;
			double den,dif,dift,ho,hp,w,y;
			double[] xa=xx;
			double[] ya=yy;
			double[] c=new double[mm];
			double[] d=new double[mm];
			dif=Math.Abs(x-xa[jl]);
			for(i=0;i<mm;i++)
			{
				if((dift=Math.Abs(x-xa[jl+i]))<dif)
				{
					ns=i;
					dif=dift;
				}
				c[i]=ya[jl+i];
				d[i]=ya[jl+i];
			}
			// The post-decrement leaves ns one below the nearest index, so the next pick of
			// c[ns+1] or d[ns] stays beside the chosen entry.
			y=ya[jl+ns--];
			for(m=1;m<mm;m++)
			{
				for(i=0;i<mm-m;i++)
				{
					ho=xa[jl+i]-x;
					hp=xa[jl+i+m]-x;
					w=c[i+1]-d[i];
					// den is zero only if two xa values in the window are equal.
					if((den=ho-hp)==0)
					{
						try
						{
							throw new System.Exception();
						}
						catch(System.Exception)
						{
							System.Windows.Forms.MessageBox.Show("Poly_interp error","Invalid method",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					den=w/den;
					d[i]=hp*den;
					c[i]=ho*den;
				}
				// Takes c while the path through the tableau stays central, otherwise d. Example:
				// with mm = 5 and nearest index 2, ns is 1; at m = 1, 2·2 = 4 is not below 4, so
				// d[1] is added and ns becomes 0.
				y += (dy=(2*(ns+1) < (mm-m)?c[ns+1]:d[ns--]));
			}
			return y;
		}
	}
}
