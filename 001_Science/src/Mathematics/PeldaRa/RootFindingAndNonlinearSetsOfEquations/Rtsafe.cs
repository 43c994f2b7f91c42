/*
 * Finds a root between x1 and x2 by mixing Newton steps with bisection, keeping a bracket with the
 * function negative at xl and positive at xh. funcd must return the value in element 0 and the
 * derivative in element 1. If both endpoints have the same sign, or MAXIT iterations pass without
 * convergence, it shows a message box and returns 0.0.
 */
using System;
using static Science.Mathematics.Function;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
    class Rtsafe
    {
        int MAXIT = 100;

        public Rtsafe()
        {
        }

        public double rtsafe(DoubleToDoubleA funcd, double x1, double x2, double xacc)
        {
            int j;
            double df, dx, dxold, f, fh, fl;
            double temp, xh, xl, rts;

            double[] a = new double[2];

            a = funcd(x1);
            fl = a[0];
            a = funcd(x2);
            fh = a[0];

            if ((fl > 0.0 && fh > 0.0) || (fl < 0.0 && fh < 0.0))
            {
                try { throw new Exception(); }
                catch (Exception) 
                {
                    System.Windows.Forms.MessageBox.Show("Root must be bracketed in rtsafe", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); 
                }
                return 0.0;
            }

            // An endpoint that is already an exact zero is returned without iterating.
            if (fl == 0.0) return x1;
            if (fh == 0.0) return x2;
            // Orients the bracket so xl is the side where the function is negative, whichever
            // order x1 and x2 came in.
            if (fl < 0.0)
            {
                xl = x1;
                xh = x2;
            }
            else
            {
                xh = x1;
                xl = x2;
            }

            rts = 0.5 * (x1 + x2);

            dxold = Math.Abs(x2 - x1);
            dx = dxold;
            a = funcd(rts);
            f = a[0];
            df = a[1];

            for (j = 1; j <= MAXIT; j++)
            {
                // Bisects when the Newton point rts - f/df would land outside (xl, xh), or when
                // the Newton step would be larger than half the step before last. This keeps slow
                // or diverging Newton steps inside the bracket.
                if ((((rts - xh) * df - f) * ((rts - xl) * df - f) >= 0.0) || (Math.Abs(2.0 * f) > Math.Abs(dxold * df)))
                {
                    dxold = dx;
                    dx = 0.5 * (xh - xl);
                    rts = xl + dx;
                    // If the midpoint rounds back to xl, the bracket cannot shrink further, so rts
                    // is returned.
                    if (xl == rts) return (rts);
                }
                else
                {
                    dxold = dx;
                    dx = f / df;
                    temp = rts;
                    rts -= dx;
                    // A Newton step too small to change rts also ends the search.
                    if (temp == rts) return (rts);
                }
                if (Math.Abs(dx) < xacc) return (rts);
                a = funcd(rts);
                f = a[0];
                df = a[1];
                // The sign of f at the new point decides which end of the bracket it replaces.
                if (f < 0.0) xl = rts;
                else xh = rts;
            }
            try { throw new Exception(); }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Maximum number of iterations exceeded in rtsafe", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
                return 0.0;
        }      
    }
}
