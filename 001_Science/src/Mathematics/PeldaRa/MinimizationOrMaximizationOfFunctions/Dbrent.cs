using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
    class Dbrent
    {
        int ITMAX = 100;	// Maximum allowed number of iterations.
        double xmin;
        double ZEPS = 1.0e-10;	// Machine precision floating-point number.

        public Dbrent()
        {

        }

        public double Minimum { get { return xmin; } }
        /// <summary>
        /// The result is f at the minimum and Minimum gives the abscissa; if the bracket condition
        /// does not hold the method can still converge, but not to a bracketed minimum.
        /// </summary>
        public double dbrent(double ax, double bx, double cx, Function.DoubleToDouble f, Function.DoubleToDouble df, double tol)
        {
            // Given a function or a functor f, and its derivative function or functor df, and given a bounding triplet of abscissas ax,
            // bx, cx (such that bx is between ax and cx, and f(bx) is less than both f(ax) and f(cx)), this routine isolates
            // the minimum to a fractional precision of about tol using a modification of Brent’s method that uses 
            // derivatives.  The abscissa of the minimum is returned as xmin, and the minimum function value is returned 
            // as dbrent, the returned function value.

            bool ok1, ok2;	// Will be set to true if the parabolic fit is OK.
            int iter;
            double da, db, d = 0.0, d1, d2, du, dv, dw, dx, e = 0.0;
            double fu, fv, fw, fx, olde, tol1, tol2, u, u1, u2, v, w, x, xm;

            // a and b must be in ascending order, though the input abscissas need not be.
            da = (ax < cx ? ax : cx);
            db = (ax > cx ? ax : cx);
            x = w = v = bx;
            fw = fv = fx = f.Invoke(x);
            du = df.Invoke(x);
            dw = dv = dx = du;
            // All our housekeeping chores are now done.  Let’s go for it!
            for (iter = 1; iter <= ITMAX; iter++)
            {
                xm = 0.5 * (da + db);
                // ZEPS keeps the tolerance above zero when the minimum is at x = 0.
                tol1 = tol * Math.Abs(x) + ZEPS;
                tol2 = 2.0 * tol1;
                // The loop stops once x is within tol2 of the midpoint and the bracket has closed
                // to about 2*tol2.
                if (Math.Abs(x - xm) <= (tol2 - 0.5 * (db - da)))
                {		// Test for done here.
                    xmin = x;
                    return fx;
                }
                if (Math.Abs(e) > tol1)
                {
                    d1 = 2.0 * (db - da);	// Initialize these d’s to an out-of-bracket value.
                    d2 = d1;
                    if (dw != dx)
                        d1 = (w - x) * dx / (dx - dw);	// Secant method with one point.
                    if (dv != dx)
                        d2 = (v - x) * dx / (dx - dv);	// And the other point.
                    // Which of these two estimates of d shall we take? We will insist that they be within the bracket, and on
                    // the side pointed to by the derivative at x:
                    u1 = x + d1;
                    u2 = x + d2;
                    // A secant step is accepted only if it stays strictly inside (da, db) and runs
                    // downhill, against the sign of dx.
                    ok1 = (da - u1) * (u1 - db) > 0.0 && dx * d1 <= 0.0;
                    ok2 = (da - u2) * (u2 - db) > 0.0 && dx * d2 <= 0.0;
                    olde = e;		// Movement on the step before last.
                    e = d;
                    if (ok1 || ok2)
                    {		// Take only an acceptable d, and if both are acceptable,
                        // then take the smallest one.
                        if (ok1 && ok2)
                            d = (Math.Abs(d1) < Math.Abs(d2) ? d1 : d2);
                        else if (ok1)
                            d = d1;
                        else
                            d = d2;
                        // The step must be under half of the step before last; if not, the code
                        // bisects so the method cannot stall.
                        if (Math.Abs(d) <= Math.Abs(0.5 * olde))
                        {
                            u = x + d;
                            // This keeps the trial point at least tol1 away from the bracket ends.
                            if (u - da < tol2 || db - u < tol2)
                                d = Function.SIGN(tol1, xm - x);
                        }
                        else {
                            // The bisection goes into the half of the bracket that the sign of the
                            // derivative at x points to.
                            d = 0.5 * ((dx >= 0.0 ? da - x : db - x));
                            e = (dx >= 0.0 ? da - x : db - x);
                        }
                    }
                    else {
                        d = 0.5 * ((dx >= 0.0 ? da - x : db - x));
                        e = (dx >= 0.0 ? da - x : db - x);
                    }
                }
                else {
                    d = 0.5 * ((dx >= 0.0 ? da - x : db - x));
                    e = (dx >= 0.0 ? da - x : db - x);
                }
                if (Math.Abs(d) >= tol1)
                {
                    u = x + d;
                    fu = f.Invoke(u);
                }
                else {
                    // f is never evaluated closer than tol1 to x, because such a small difference
                    // would not be meaningful.
                    u = x + Function.SIGN(tol1, d);
                    fu = f.Invoke(u);
                    if (fu > fx)
                    {		// If the minimum step in the downhill direction takes us uphill,
                        xmin = x;	// then we are done.
                        return fx;
                    }
                }
                du = df.Invoke(u);	// Now all the housekeeping, sigh.
                if (fu <= fx)
                {
                    // u is the new best point, so x becomes the bracket end on the far side from
                    // u.
                    if (u >= x) da = x; else db = x;
                    v = w; w = x; x = u;
                    dv = dw; dw = dx; dx = du;
                    fv = fw; fw = fx; fx = fu;
                }
                else {
                    if (u < x) da = u; else db = u;
                    // Otherwise u shrinks the bracket and may take the place of the second or
                    // third best point, keeping w and v distinct from x.
                    if (fu <= fw || w == x)
                    {
                        v = w; w = u;
                        dv = dw; dw = du;
                        fv = fw; fw = fu;
                    }
                    else if (fu < fv || v == x || v == w)
                    {
                        v = u;
                        dv = du; fv = fu;
                    }
                }	// Done with housekeeping.  Back for another iteration.
            }
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Too many iterations in routine dbrent",
                    "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // After the dialog, 0.0 is returned and Minimum keeps its old value.
            return 0.0;
        }

    }
}
