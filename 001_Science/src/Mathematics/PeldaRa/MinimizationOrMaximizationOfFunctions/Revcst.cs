using System;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Revcst
	{
		public Revcst()
		{
		}

		private double ALEN(double a, double b, double c, double d)
		{
			return Math.Sqrt((b-a)*(b-a) + (d-c)*(d-c));
		}
		/// <summary>
		/// Cost change for reversing the segment of the tour between positions n[0] and n[1]
		/// (1-based); n[2] and n[3] are set here to the 1-based wrapped neighbours before and after.
		/// </summary>
		public double revcst(double[] x, double[] y, int[] iorder, int ncity, int[] n)
		{
			double value;
			int j,k;
			double[] xx = new double[4];
			double[] yy = new double[4];
			n[2]=1 + (n[0]+ncity-2) % ncity;
			n[3]=1 + (n[1] % ncity);
			for (j=0;j<4;j++)
			{
				k=iorder[n[j]-1];
				xx[j]=x[k-1];
				yy[j]=y[k-1];
			}
			// Links n2-n0 and n1-n3 are replaced by n2-n1 and n0-n3.
			value = -ALEN(xx[0],xx[2],yy[0],yy[2]);
			value -= ALEN(xx[1],xx[3],yy[1],yy[3]);
			value += ALEN(xx[0],xx[3],yy[0],yy[3]);
			value += ALEN(xx[1],xx[2],yy[1],yy[2]);
			return value;
		}
	}
}
