/*
 * Advances a vector ODE solution by one fourth-order Runge-Kutta step of size h. It uses the
 * caller's derivative dydx at x plus three derivs calls, and leaves the result in Yout without
 * changing y.
 */
namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
    public class Rk4
    {
        private double[] yout;
        public double[] Yout { get { return yout; } }
        public Rk4()
        {}

        public void rk4(double[] y, double[] dydx, double x, double h, Function.ToLastType<double, double[], double[]> derivs)
        {
            int i;
	        int ndv = y.Length;
	        // A new array is allocated on every call, so a Yout reference kept from an earlier
	        // call is not overwritten.
	        yout = new double[ndv];
	        double xh,hh,h6;
	        double[] dym = new double[ndv];
	        double[] dyt = new double[ndv];
	        double[] yt = new double[ndv];

	        hh=h*0.5;
	        h6=h/6.0;
	        xh=x+hh;
	        for (i=0;i<ndv;i++) yt[i]=y[i]+hh*dydx[i];
	        dyt=derivs(xh,yt);
	        for (i=0;i<ndv;i++) yt[i]=y[i]+hh*dyt[i];
	        dym=derivs(xh,yt);
	        for (i=0;i<ndv;i++) {
		          yt[i]=y[i]+h*dym[i];
		          // dym becomes the sum of the two midpoint slopes, so 2.0*dym below weights each
		          // of them twice against the endpoint slopes, and h6 divides the total by six.
		          dym[i] += dyt[i];
	        }
	        dyt=derivs(x+h,yt);
	        for (i=0;i<ndv;i++)
		          yout[i]=y[i]+h6*(dydx[i]+dyt[i]+2.0*dym[i]);
        }
    }
}
