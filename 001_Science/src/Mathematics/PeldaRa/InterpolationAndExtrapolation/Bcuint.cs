/*
 * Evaluates a bicubic patch over one rectangle. Bcucof turns y, y1, y2, y12 and the cell sizes
 * into a 4x4 table c, which is summed in Horner form at the scaled point (t, u).
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	class Bcuint
	{
		private double ansy;
		public double Y
		{
			get{ return ansy; }
		}
		private double ansy1;
		public double Gradient1
		{
			get { return ansy1; }
		}
		private double ansy2;
		public double Gradient2 
		{
			get { return ansy2; }
		}

		public Bcuint()
		{
		}
		public void bcuint(double[] y, double[] y1, double[] y2, double[] y12, double x1l, double x1u,
			double x2l, double x2u, double x1, double x2)
		{
			Bcucof bc = new Bcucof();
			int i;
			double t,u,d1,d2;
			double[,] c = new double[4,4];
		
			d1=x1u-x1l;
			d2=x2u-x2l;
			bc.bcucof(y,y1,y2,y12,d1,d2);
			c=bc.C;
			if (x1u == x1l || x2u == x2l) 
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show
						("Bad input in routine bcuint",
						"Invalid method",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
			// t and u are 0 at the lower bounds and 1 at the upper bounds; for example, x1l=2,
			// x1u=4 and x1=3 give t=0.5.
			t=(x1-x1l)/d1;
			u=(x2-x2l)/d2;
			ansy=ansy2=ansy1=0.0;
			for (i=3; i>=0; i--) 
			{
				ansy=t*ansy+((c[i, 3]*u+c[i, 2])*u+c[i, 1])*u+c[i, 0];
				ansy2=t*ansy2+(3.0*c[i, 3]*u+2.0*c[i, 2])*u+c[i, 1];
				ansy1=u*ansy1+(3.0*c[3, i]*t+2.0*c[2, i])*t+c[1, i];
			}
			// The sums are slopes in t and u, so dividing by the cell widths gives slopes in x1
			// and x2.
			ansy1 /= d1;
			ansy2 /= d2;
		}
	}
}
