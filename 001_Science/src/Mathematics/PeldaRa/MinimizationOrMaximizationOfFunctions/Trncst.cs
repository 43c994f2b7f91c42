/*
 * Returns the change in tour length when the stretch of positions n[0]..n[1] is cut out and
 * reinserted between n[2] and its successor. n[3] to n[5] are filled as 1-based neighbours that
 * wrap; for example, with ncity=10 and n[0]=1, n[4]=10.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Trncst
	{
		public Trncst()
		{
		}

		private double ALEN(double a, double b, double c, double d)
		{
			return Math.Sqrt((b-a)*(b-a) + (d-c)*(d-c));
		}
		public double trncst(double[] x, double[] y, int[] iorder, int ncity, int[] n)
		{
			double value;
			int j,k;
			double[] xx = new double[6];
			double[] yy = new double[6];
			n[3]=1 + (n[2] % ncity);
			n[4]=1 + (n[0]+ncity-2) % ncity;
			n[5]=1 + (n[1] % ncity);
			for (j=0;j<6;j++) 
			{
				k=iorder[n[j]-1];
				xx[j]=x[k-1];
				yy[j]=y[k-1];

			}
			value = -ALEN(xx[1],xx[5],yy[1],yy[5]);
			value -= ALEN(xx[0],xx[4],yy[0],yy[4]);
			value -= ALEN(xx[2],xx[3],yy[2],yy[3]);
			value += ALEN(xx[0],xx[2],yy[0],yy[2]);
			value += ALEN(xx[1],xx[3],yy[1],yy[3]);
			value += ALEN(xx[4],xx[5],yy[4],yy[5]);
			return value;
		}
	}
}
