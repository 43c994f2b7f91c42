/*
 * Rebuilds row j of xi as nd edges. Each new edge encloses a further share rc of the weights r and
 * is placed by linear interpolation within a bin; the last edge is set to 1.0.
 */
namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	class Rebin
	{
		
		public Rebin()
		{
		}
		public void rebin(double rc, int nd, double[] r, double[] xin, double[,] xi, int j)
		{
			int i;
			int k = -1;
			double dr = 0.0;
			double xn = 0.0;
			double xo = 0.0;

			for (i=0; i<nd-1; i++) 
			{
				while (rc > dr) dr += r[++k];
				if (k > 0) xo = xi[j, k-1];
				xn = xi[j, k];
				dr -= rc;
				xin[i]= xn-(xn-xo)*dr/r[k];
			}
			for (i=0; i<nd-1; i++) xi[j, i]=xin[i];
			xi[j, nd-1]=1.0;
		}
	}
}
