/*
 * Interpolates a table ya[j,k] of two variables at (x1,x2). It runs Polint along x2 for each of
 * the m rows, then along x1 over those m results, so Error comes from that last pass only.
 */
namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
	class Polin2
	{
		private double y;
		public double Y
		{
			get { return y; }
		}

		private double dy;
		public double Error
		{
			get { return dy; }
		}

		public Polin2() { }
		public void polin2(double[] x1a, double[] x2a, double[,] ya, int m, int n, double x1, double x2) {
			Polint p=new Polint();
			int j,k;

            double[] ymtmp = new double[m];
			double[] yntmp = new double[n];
			for (j=0;j<m;j++) { 
				for (k=0;k<n;k++) yntmp[k] = ya[j,k];
				p.polint(x2a, yntmp, n, x2);
				ymtmp[j]=p.Y; 
			}

			p.polint(x1a, ymtmp, m, x1);
			y=p.Y;
			dy=p.Error; 
		}
	}
}
