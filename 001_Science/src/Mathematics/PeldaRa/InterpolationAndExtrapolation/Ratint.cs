/*
 * Interpolates a rational function through the n points (xa, ya) at x, updating the tableau
 * columns c and d and adding one correction per step to Y; Dy keeps the last correction. If x
 * equals some xa[i], the method returns at once with ya[i] and Dy = 0.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	class Ratint
	{
		private double y;
		public double Y
		{
			get{ return y;}
		}
		private double dy;
		public double Dy
		{
			get { return dy; }
		}
		private double TINY = 1.0e-25;
		public Ratint()
		{
		}
		public void ratint(double[] xa, double[] ya, int n, double x)
		{
			int m,i,ns=0;
			double den,dif,dift,ho,hp,w,dd;
			double[] c = new double[n];
			double[] d = new double[n];
			dif=Math.Abs(x-xa[0]);
			for (i = 0; i < n; i++) 
			{
				dift=Math.Abs(x-xa[i]);
				if (dift == 0.0) {
					y=ya[i];
					dy=0.0;
					return;
				}
				if (dift < dif) {
					ns=i;
					dif=dift;
				}
				c[i]=ya[i];
				d[i]=ya[i]+TINY;
			}
			y=ya[ns--];
			for (m = 0; m < n-1; m++) {
				for (i = 0; i < n-m-1; i++) {
					den=c[i+1]-d[i];
					ho=xa[i]-x;
					hp=xa[i+m+1]-x;
					w=(ho*d[i])/hp;
					dd=w-c[i+1];
					if (dd == 0.0) 
					{
						try
						{
							throw new System.Exception();
						}
						catch(System.Exception ex)
						{
							System.Windows.Forms.MessageBox.Show
								("Error in routine ratint",
								"Invalid method",
								MessageBoxButtons.OK,MessageBoxIcon.Hand);
						}
					}
					dd=den/dd;
					d[i]=c[i+1]*dd;
					c[i]=w*dd;
				}
				// ns follows a path through the tableau: the path takes c (down) while 2*(ns+1) is
				// less than the n-m-1 remaining entries, and otherwise takes d (up) and moves ns
				// back by one.
				dy = 2*(ns+1) < (n-m-1) ? c[ns+1] : d[ns--];
				y += dy;
			}
		}
	}
}
