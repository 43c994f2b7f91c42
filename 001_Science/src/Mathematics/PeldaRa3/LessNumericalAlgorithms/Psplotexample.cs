using Science.Mathematics.PeldaRa3.LessNumericalAlgorithms;
using Science.Mathematics.PeldaRa3;
using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// Example that draws two plots on a PostScript page.
	/// </summary>
	public class Psplotexample
	{
        public Psplotexample()
        {
            
            //Size of arrays:
            int npts = 500;
            // Create some data to plot
            double[] x = new double[npts];
			double[] cosx = new double[npts];
			double[] expx2 = new double[npts];
			double[] expx4 = new double[npts];
			double[] expx6 = new double[npts];
			double[]  sinx = new double[npts];
            for (int i = 0; i < npts; i++)
			{
                // i/(npts-1) runs from 0 to 1 inclusive, so x covers [0, 5] with both endpoints
                // included.
                x[i] = 5.0*i/(npts-1.0);         // between 0 and 5
                expx2[i] = Math.Exp(-0.5 * x[i]);
                expx4[i] = Math.Exp(-0.5 * x[i]*x[i]);
                // 5 - x is never negative here, so Sqrt is always defined.
                expx6[i] = Math.Exp(-0.5 * Math.Sqrt(5.0 - x[i]));
                cosx[i] = Math.Cos(0.062957*i);
                sinx[i] = Math.Sin(0.088141*i);
            }
            // Create a PostScript page at the default position and size:
            PSpage plot =  new PSpage();
            // Open the output file:
			plot.creatFile();

            // Create a PostScript environment with default position and size.
            // Then plot some curves in a frame with annotations:
            PSplot p1 =  new PSplot(plot,100.0,500.0,100.0,500.0);
            
            // Need to set the limits before anything is plotted:
            p1.setlimits(0.0,5.0,0.0,1.0);
            p1.frame(); //Draw a frame along the data limits.
            p1.autoscales();
            // Label the axes:
            p1.xlabel("abscissa");
            p1.ylabel("ordinate");
            // Plot 3 curves, and show their plot symbols:
            p1.lineplot(x, expx2);
			// A dash pattern stays in effect on the page for later curves, so it must be reset
			// after the dashed plots.
			plot.setdash("2 4",0);
			p1.lineplot(x, expx4);
			plot.setdash("6 2 4 2",0);
			p1.lineplot(x, expx6);
			plot.setdash(" ",0);

            // Mark some data points with dingbat symbols and label them:
			p1.pointsymbol(1.0, Math.Exp(-0.5), 72, 16.0);
			p1.pointsymbol(2.0, Math.Exp(-1.0), 108, 12.0);
			p1.pointsymbol(2.0, Math.Exp(-2.0), 115, 12.0);
            p1.label("dingbat 72",1.1,Math.Exp(-0.5),0.0);
            p1.label("dingbat 108",2.1,Math.Exp(-1.0),0.0);
            p1.label("dingbat 115",2.1,Math.Exp(-2.0),0.0);

            // Second curve
            // Now create a second plot environment, with
            // a smaller size and a different offset from the original.
            PSplot p2 = new PSplot(plot,325.0,475.0,325.0,475.0);
            // The second plot overlaps the first, so its area is cleared before drawing.
            p2.clear(); // Clear the background to white,
            p2.setlimits(-1.2,1.2,-1.2,1.2);
            p2.frame();
            p2.scales(1.0,0.5,1.0,0.5,2,2,1,1);
            p2.lineplot(cosx, sinx);

            //Close out the plotting page and show:
			plot.close();
			plot.display();
        }
	}
}
