using System;
using System.Windows.Forms;
using System.Collections;
using Science.Mathematics.PeldaRa;
using Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations;

namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
    class Odeint
    {
        private int MAXSTP = 10000;	// Maximum number of steps.
        private double TINY = 1.0e-30; // A small number.

        private ArrayList[] yp;
        private ArrayList xp = new ArrayList(1);
        private double dxsav; 
        private int nok, nbad;

        public ArrayList Xp { get { return xp; } }
        public ArrayList[] Yp { get { return yp; } }
        public double Dxsav { get { return dxsav; } set { dxsav = value; } }
        public int Nok { get { return nok; } }
        public int Nbad { get { return nbad; } }

        public Odeint(int nvar)
        {
            yp = new ArrayList[nvar];
            for (int i = 0; i < nvar; i++) yp[i] = new ArrayList(1);

        }

        /// <summary>
        /// derivs returns a new dydx array; rkqs moves y and x forward in place, and the saved
        /// points build up in Xp and Yp across calls.
        /// </summary>
        public void odeint(double[] ystart, int nvar, double x1, double x2, double eps, double h1, double hmin, Function.DoubleDoubleAToDoubleA derivs)
        {
            // Runge-Kutta driver with adaptive stepsize control, integrating from x1 to x2. 

            Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations.Rkqs rk = new Rkqs();
            int nstp, i;
            double xsav, x, hnext, hdid, h;
            double[] yscal = new double[nvar];
            double[] y = new double[nvar];
            double[] dydx = new double[nvar];

            x = x1;
            // The step takes the size of h1 and the direction of x2 - x1.
            h = Function.SIGN(h1, x2 - x1);	// Set step size to initial trial value.
            nok = nbad = 0;	// Initialize count of good and bad steps.
            for (i = 0; i < nvar; i++) y[i] = ystart[i];	// Dependent variable(s).
            // This makes the first point pass the spacing test and always get saved.
            xsav = x - dxsav * 2.0;
            for (nstp = 1; nstp <= MAXSTP; nstp++)
            {	// Take at most MAXSTP steps.
                dydx = derivs.Invoke(x, y);		// Scaling used to monitor accuracy.
                // This general-purpose choice can be modified if need be.
                for (i = 0; i < nvar; i++)
                    yscal[i] = (System.Math.Abs(y[i]) + System.Math.Abs(dydx[i] * h)) + TINY;
                if (System.Math.Abs(x - xsav) > System.Math.Abs(dxsav))
                {		// Store intermediate results.
                    xp.Add(x);
                    for (i = 0; i < nvar; i++) yp[i].Add(y[i]);
                    xsav = x;			// Reset Interval.
                }
                // The step is cut to end exactly at x2 if it would otherwise pass it.
                if ((x + h - x2) * (x + h - x1) > 0.0) h = x2 - x; // If stepsize can overshoot, decrease.
                rk.rkqs(y, dydx, nvar, x, h, eps, yscal, derivs);		// Take a step; derivs is passed on to the stepper.
                hdid = rk.Hdid;
                hnext = rk.Hnext;
                x = rk.X;
                if (hdid == h) ++nok;  // Good step.
                else ++nbad; // Bad step.
                // The sign test works for integration in either direction.
                if ((x - x2) * (x2 - x1) >= 0.0) {
                    for (i = 0; i < nvar; i++) ystart[i] = y[i];	// Integrate finished
                    xp.Add(x);
                    for (i = 0; i < nvar; i++) yp[i].Add(y[i]);// data saved.
                    return;
                }
                // After the dialog the integration ends with the exception.
                if (System.Math.Abs(hnext) <= hmin)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Step size too small in odeint",
                            "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw;
                    }
                }
                h = hnext;
            }
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Too many steps in routine odeint",
                    "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

    }
}
