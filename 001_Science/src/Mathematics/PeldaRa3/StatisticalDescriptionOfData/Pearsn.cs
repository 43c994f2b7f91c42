using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Given two arrays of the same size, Pearsn returns their
    //correlation coefficient , the two-dimensional significance level, and Fishers
    //z. 
    public class Pearsn
    {
        public Pearsn()
        {}

        private double r;
	    private double prob;
	    private double z;

        public double R { get { return r; } }

        public double Probability { get { return prob; } }

        public double Z { get { return z; } }

        /// <summary>
        /// x and y must be the same length, with n &gt; 2 for the t significance.
        /// </summary>
        public void pearsn(double[] x, double[] y)
        {
            double TINY = 1.0E-20; //Will regularize unusual case of complete
		        //correlation.

            Science.Mathematics.PeldaRa3.SpecialFunctions.Erfcc erf =
                new Science.Mathematics.PeldaRa3.SpecialFunctions.Erfcc();
            Science.Mathematics.PeldaRa.SpecialFunctions.Betai betai =
			    new Science.Mathematics.PeldaRa.SpecialFunctions.Betai();
	
		    int j;
		    int n=x.Length;

		    double yt;
            double xt;
		    double t;
		    double df; //degrees of freedom
		    double syy=0.0;
		    double sxy=0.0;
		    double sxx=0.0;
		    double ay=0.0;
		    double ax=0.0;

		    for (j=0;j<n;j++)
		    {
			    ax += x[j];
			    ay += y[j];
		    }
		    ax /= n;
		    ay /= n;
		    for (j=0;j<n;j++)
		    {
			    xt=x[j]-ax;
			    yt=y[j]-ay;
			    sxx += xt*xt;
			    syy += yt*yt;
			    sxy += xt*yt;
		    }
		    r = sxy/(Math.Sqrt(sxx*syy)+TINY);
		    // The TINY terms keep the log finite when r is exactly +1 or -1.
		    z = 0.5*Math.Log((1.0+r+TINY)/(1.0-r+TINY));	//Fisher's z transformation.

            df = n - 2;
		    // Student t with n-2 degrees of freedom for testing r = 0.
		    t = r*Math.Sqrt(df/((1.0-r+TINY)*(1.0+r+TINY)));
		    prob = betai.betai(0.5*df,0.5,df/(df+t*t));
		
	    }
    }
}
