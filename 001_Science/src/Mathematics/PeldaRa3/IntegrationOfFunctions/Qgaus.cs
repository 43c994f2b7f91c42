/*
 * Approximates the integral of func over [a, b] by a fixed weighted sum of ten function values,
 * taken as five pairs placed symmetrically about the interval's midpoint.
 */
namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    public class Qgaus
    {
        public Qgaus()
        {}

        public double qgaus(Function.ToLastType<double, double> func, double a, double b)
        {
	        int j;
	        double xr,xm,dx,s;
	        double[] x = new double[]{0.1488743389816312,0.4333953941292472,0.6794095682990244,
		        0.8650633666889845,0.9739065285171717};
            double[] w = new double[]{0.2955242247147529,0.2692667193099963,0.2190863625159821,
		        0.1494513491505806,0.0666713443086881};

	        xm=0.5*(b+a);
	        // Each node x[j] in (0,1) is scaled by the half-width; for a=0, b=2, xm=1 and xr=1, so
	        // func is sampled at 1±x[j].
	        xr=0.5*(b-a);
	        s=0;
	        for (j=0;j<5;j++) {
		        dx=xr*x[j];
		        s += w[j]*(func(xm+dx) + func(xm-dx));
	        }
	        return s *= xr;
        }

    }
}
