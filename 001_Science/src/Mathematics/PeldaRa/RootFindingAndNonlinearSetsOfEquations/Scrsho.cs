/*
 * Samples fx at width evenly spaced points from x1 to x2. It maps each value to a row index for a
 * plot of the given height, with row 0 at the top, and records the row where y = 0 falls.
 */
namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// Summary description for Scrsho.
	/// </summary>
	internal class Scrsho
	{ // Source : peldara in C  Page 371; ASCII plot with screen.
		public Scrsho()
		{
		}

		private int zeroLine;
		public int ZeroLine
		{
			get { return zeroLine; } 
		}

		private int[] y;	
		public int[] Y
		{
			get { return y; } 
		}
		public void scrsho(Function.DoubleToDouble fx, double x1, double x2, int width, int height)
		{
			int j,jz;
			int npts = width;
			double x,ymin=0.0,ymax=0.0,dy;
			double[] dyj = new double[npts];
            double dx = (x2-x1)/(npts-1);

			this.y=new int[width];
			x=x1;
			for (j=1;j<=npts;j++) 
			{
				dyj[j-1]=fx(x);
                // ymin and ymax start at 0, so zero always lies inside the scaled range. A flat
                // curve gets a span of 1 to avoid dividing by zero.
                if (dyj[j - 1] < ymin) 
					ymin = dyj[j-1];
				else if (dyj[j-1] > ymax) 
					ymax = dyj[j-1];
				x += dx;
			}
			if (ymax == ymin) ymax = ymin + 1.0;
			dy = (height-1)/(ymax-ymin);
			jz = -(int)(ymin*dy);
			for (j=0;j<npts;j++) 
			{	
				y[j]=(int)((dyj[j]-ymin)*dy);
				y[j]=height-1-y[j];
			}
			zeroLine=height-1-jz;
		}
	}
}
