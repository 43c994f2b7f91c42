/*
 * Takes adaptive steps of an explicit embedded Runge-Kutta scheme. step calls dy to form a trial
 * solution and a per-component error estimate, error to reduce that estimate to a scaled RMS norm,
 * and success to accept the step or shrink h and retry. On acceptance it optionally prepares
 * dense-output coefficients, overwrites y and dydx with the new state and derivative, and updates
 * xold, x, hdid and hnext. reject carries the controller's state between calls, so one instance
 * should serve one integration.
 */
using System;

namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
    public class StepperDopr5 : StepperBase
    {

        #region variables

        private double[] k2;
        private double[] k3;
        private double[] k4;
        private double[] k5;
        private double[] k6;
        /// <summary>
        /// rcont1..rcont5 hold the interpolating polynomial for the last accepted step;
        /// prepare_dense sets them and dense_out reads them.
        /// </summary>
        private double[] rcont1;
        private double[] rcont2;
        private double[] rcont3;
        private double[] rcont4;
        private double[] rcont5;
        private double[] dydxnew;
        /// <summary>
        /// chnext is the step size that success proposes; it reaches hnext only once the step is
        /// accepted.
        /// </summary>
        private double chnext;
        private double errold = 1.0E-04;
        /// <summary>
        /// reject is true after a failed trial, and it caps the next growth factor at 1.
        /// </summary>
        private bool reject = false;

        #endregion

        public StepperDopr5(int nvar)
            : base(nvar)
        {
            neqn = n;
            yout = new double[n];
            yerr = new double[n];
            k2 = new double[n];
            k3 = new double[n];
            k4 = new double[n];
            k5 = new double[n];
            k6 = new double[n];
            rcont1 = new double[n];
            rcont2 = new double[n];
            rcont3 = new double[n];
            rcont4 = new double[n];
            rcont5 = new double[n];
            dydxnew = new double[n];
        }
        
        /// <summary>
        /// dydx must hold the derivative at (x, y) on entry, because dy uses it as the first stage.
        /// </summary>
        public override void step(ref double x, double[] y, double[] dydx, double htry)
        {
            double h=htry;
	        while (true) 
	        {
		        dy(x,y,dydx,h);
                double err = error(y);
		        if (success(err,ref h)) break;
                // Gives up when h is too small to move x by more than EPS relative to x; the
                // message is shown and the exception rethrown, and y is left unchanged.
                if (Math.Abs(h) <= Math.Abs(x) * EPS)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "stepsize underflow in Stepperdopr5",
                            "Invalid method",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                        throw;
                    }
                }
	        }

            // This must run before y and dydx are overwritten, because prepare_dense reads the
            // step's starting state and derivative.
            if (dense) prepare_dense(y,dydx,h);
	        for (int i = 0; i < n; i++) 
	        {
		        // The derivative at the new point replaces dydx, so the next call reuses it as its
		        // first stage without another derivs call.
		        dydx[i] = dydxnew[i];
		        y[i] = yout[i];
	        }
	        xold = x;
	        x += (hdid = h);
	        hnext = chnext;
        }

        private void dy(double x, double[] y, double[] dydx, double h)
        {
            int i;
	        int n = y.Length;
	        double c2 = 0.2;   double c3 = 0.3;  double c4 = 0.8;  double c5 = 8.0/9.0;
	        double a21 = 0.2;  double a31 = 3.0/40.0; double a32 = 9.0/40.0;
	        double a41 = 44.0/45.0;  double a42 = -56.0/15.0;  double a43 = 32.0/9.0;
	        double a51 = 19372.0/6561.0;  double a52 = -25360.0/2187.0;
	        double a53 = 64448.0/6561.0;  double a54 = -212.0/729.0;
	        double a61 = 9017.0/3168.0; double a62 = -355.0/33.0;
	        double a63 = 46732.0/5247.0;  double a64 = 49.0/176.0; double a65 = -5103.0/18656.0;
	        double a71 = 35.0/384.0; double a73 = 500.0/1113.0; double a74 = 125.0/192.0;
	        double a75 = -2187.0/6784.0; double a76 = 11.0/84.0;
	        double e1 = 71.0/57600.0;  double e3=-71.0/16695.0;  double e4 = 71.0/1920.0;
	        double e5 = -17253.0/339200.0;  double e6 = 22.0/525.0;
	        double e7 = -0.025;
	        double [] ytemp = new double[n];

            for (i = 0; i < n; i++) ytemp[i] = y[i]+h*a21*dydx[i];
	        k2 = derivs(x+c2*h, ytemp);
	        for (i = 0; i < n; i++)
		        ytemp[i] = y[i]+h*(a31*dydx[i]+a32*k2[i]);
	        k3 = derivs(x+c3*h, ytemp);
	        for (i = 0; i < n; i++)
		        ytemp[i] = y[i]+h*(a41*dydx[i]+a42*k2[i]+a43*k3[i]);
	        k4 = derivs(x+c4*h, ytemp);
	        for (i = 0; i < n; i++)
		        ytemp[i] = y[i]+h*(a51*dydx[i]+a52*k2[i]+a53*k3[i]+a54*k4[i]);
	        k5 = derivs(x+c5*h, ytemp);

	        for (i = 0; i < n; i++)
		        ytemp[i] = y[i]+h*(a61*dydx[i]+a62*k2[i]+a63*k3[i]+a64*k4[i]+a65*k5[i]);
            double xph = x + h;
            k6 = derivs(xph, ytemp);
	        for (i = 0; i < n; i++)
            {
		        yout[i] = y[i]+h*(a71*dydx[i]+a73*k3[i]+a74*k4[i]+a75*k5[i]+a76*k6[i]);
            }
	        // This evaluation at the new solution also serves as a stage of the error estimate
	        // below.
	        dydxnew = derivs(xph, yout);
	        
            // yerr is h times a weighted combination of all stages and estimates the local error
            // in yout.
            for (i=0; i < n; i++)
		        yerr[i] = h*(e1*dydx[i]+e3*k3[i]+e4*k4[i]+e5*k5[i]+e6*k6[i]+e7*dydxnew[i]);
        }

        private void prepare_dense(double[] y, double[] dydx, double h)
        {
        int      i;
        int      n = y.Length;
        double d1 = -12715105075.0/11282082432.0;
        double d3 = 87487479700.0/32700410799.0;
        double d4 = -10690763975.0/1880347072.0;
        double d5 = 701980252875.0/199316789632.0;
        double d6 = -1453857185.0/822651844.0;
        double d7 = 69997945.0/29380423.0;
        double[] ydiff = new double[n];

        for (i=0; i<n; i++) rcont1[i]=y[i];
        for (i=0; i<n; i++) ydiff[i]=yout[i]-y[i];
        for (i=0; i<n; i++) rcont2[i]=ydiff[i];
        for (i=0; i<n; i++) 
        {
            double bspl=h*dydx[i]-ydiff[i];
            rcont3[i]=bspl;
        }
        for (i=0; i<n; i++) 
        {
            rcont4[i]=ydiff[i] - h*dydxnew[i] - rcont3[i];
        }
        for (i=0; i<n; i++)
        {
	        rcont5[i]=h*(d1*dydx[i]+d3*k3[i]+d4*k4[i]+d5*k5[i]+d6*k6[i]+d7*dydxnew[i]);
        }
       
        }

        /// <summary>
        /// s is the fraction of the last step, so x should lie in [xold, xold+h] with h equal to
        /// hdid. At s=0 the result is rcont1, the old y; at s=1, s1=0 and the result is
        /// rcont1+rcont2, which is yout.
        /// </summary>
        public override double dense_out(int i, double x, double h)
        {
	        double s = (x-xold)/h;
	        double s1 = 1.0-s;
	        return rcont1[i]+s*(rcont2[i]+s1*(rcont3[i]+s*(rcont4[i]+s1*rcont5[i])));
        }

        private double error(double[] y)
        {
            int n= y.Length;
	        int i;
	        double err, e;
	        for (i=0, err=0.0; i<n; i++)
            {
		        // Each component is scaled by atol + rtol*max(|y|, |yout|); err <= 1 means the
		        // step meets the tolerance, and with atol=0, rtol=1e-6 and |y|=1, a yerr of 1e-6
		        // gives err=1.
		        e = atol + rtol*Math.Max(Math.Abs(y[i]),Math.Abs(yout[i]));
		        err += yerr[i]/e*yerr[i]/e;
	        }
	        return Math.Sqrt(err/n);
        }

        /// <summary>
        /// alpha is 0.2. For an accepted err=0.5 the factor is 0.9*0.5^-0.2, about 1.03; err=0
        /// gives the maximum 10. For a rejected err=32 the factor is 0.9*0.5, so h becomes 0.45h,
        /// and it never shrinks below 0.2h.
        /// </summary>
        private bool success(double err, ref double h)
        {
	        double beta = 0.0;
	        double alpha = 0.2-beta*0.75;
            double safe = 0.9;
            double minscale = 0.2;
            double maxscale = 10.0;
            double fac;
	        if (err <= 1.0) 
	        {
                if (err == 0.0) fac = maxscale;
                    else 
                    {
                    fac = safe * Math.Pow(err, -alpha) * Math.Pow(errold, beta);
                    if (fac < minscale) fac = minscale;
                    if (fac > maxscale) fac = maxscale;
            }
                    // Right after a rejection the proposed step may not grow beyond the h that
                    // just succeeded.
                    if (reject) chnext = h*Math.Min(fac,1.0); else chnext=h*fac;
                    errold = Math.Max(err,0.0001);
                    reject = false;
                    return true;
            } 
            else 
            { 
		        fac=Math.Max(safe*Math.Pow(err, -alpha), minscale);
		        h *= fac;
		        reject=true;
		        return false;
            }
        }
    }
}
