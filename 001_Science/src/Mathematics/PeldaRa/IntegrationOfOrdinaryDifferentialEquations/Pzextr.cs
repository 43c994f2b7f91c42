/*
 * Extrapolates each of the nv estimates, taken at successive xest values, to xest = 0 by fitting a
 * polynomial. The caller keeps x and d across calls with iest = 1, 2, and so on. After each call
 * yz holds the extrapolated values and dy holds the last correction added to them.
 */
namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	/// <summary>
	/// Summary description for Pzextr.
	/// </summary>
	internal class Pzextr
	{// Source : peldara in C page 750; polynomial extrapolation.
		public Pzextr()
		{
		}

		public void pzextr(int iest, double xest, double[] yest, double[] yz, double[] dy, double[,] d, double[] x)
		{
			int k1;
			int nv = yest.Length;
			double delta,f1,f2,q;
			double[] c = new double[nv];

			x[iest-1]=xest;
			for (k1=0;k1<nv;k1++) 
			{
				dy[k1]=yz[k1]=yest[k1];
			}
			if (iest == 1) 
			{
				for (k1=0;k1<nv;k1++) 
					d[k1,0]=yest[k1];
			} 
			else 
			{
				for (k1=0;k1<nv;k1++) c[k1]=yest[k1];
				for (int iest1=0;iest1<(iest-1);iest1++) 
				{
					delta=1.0/(x[iest-1-iest1-1]-xest);
					f1=xest*delta; 
					f2=x[iest-1-iest1-1]*delta;
					for (k1=0;k1<nv;k1++) 
					{
						q=d[k1,iest1];
						d[k1,iest1]=dy[k1];
						delta=c[k1]-q;
						dy[k1]=f1*delta;
						c[k1]=f2*delta;
						yz[k1] += dy[k1];
					}
				}
				for (k1=0;k1<nv;k1++) 
					d[k1,iest-1]=dy[k1];
			}
		}
	}
}
