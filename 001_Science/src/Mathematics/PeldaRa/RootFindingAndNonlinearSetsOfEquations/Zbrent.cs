using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
    class Zbrent
    {
        private int ITMAX = 100;//Maximum allowed number of iterations.
        private double EPS = 3.0e-8;//Machine floating-point precision.

        public Zbrent()
        {

        }

        /// <summary>
        /// Brent's method: finds a root of func inside [x1,x2], whose endpoint values must differ
        /// in sign, to within tol. It mixes inverse quadratic interpolation with bisection.
        /// </summary>
        public double zbrent(Function.DoubleToDouble func, double x1, double x2, double tol)
        {
            int iter;
            double d = 0.0;//Last half-range, and the one before that.
            double e = 0.0;
            double a = x1;//Abscissas heading use in the routine. Initial bounding points.
            double b = x2;//Abscissas ,ift use in the routine Intial bounding points.
            double c = x2;//Point with the largest function value so far.
            double fa = 0.0;
            double fb = 0.0;
            double fc;
            double tol1, xm, s, p, q, r;

            fa = func.Invoke(a);//Convenient abbreviations.
            fb = func.Invoke(b);
            if ((fa > 0.0 && fb > 0.0) || (fa < 0.0 && fb < 0.0))
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Root must be bracketed in zbrent", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }
            fc = fb;
            for (iter = 1; iter <= ITMAX; iter++)//Main loop.
            {
                // Once b and c lie on the same side of the root, c is reset to a. This keeps the
                // root bracketed between b and c.
                if ((fb > 0.0 && fc > 0.0) || (fb < 0.0 && fc < 0.0))
                {
                    c = a;
                    fc = fa;
                    e = d = (b - a);
                }
                // b is swapped to be the endpoint with the smaller |f|, so it is always the best
                // estimate.
                if (Math.Abs(fc) < Math.Abs(fb))
                {
                    a = b;
                    b = c;
                    c = a;//Rename a,b,c and adjust bounding interval d.
                    fa = fb;
                    fb = fc;
                    fc = fa;
                }
                tol1 = 2.0 * EPS * Math.Abs(b) + 0.5 * tol;//Convergence check.
                xm = 0.5 * (c - b);
                if (Math.Abs(xm) <= tol1 || fb == 0.0)
                    return b;
                // Interpolation is tried only if the step before last was large enough and f is
                // decreasing. Otherwise bisection guarantees progress.
                if (Math.Abs(e) >= tol1 && Math.Abs(fa) > Math.Abs(fb))
                {
                    s = fb / fa;//Attempt inverse quadratic interpolation.
                    if (a == c)
                    {
                        p = 2.0 * xm * s;
                        q = 1.0 - s;
                    }
                    else
                    {
                        q = fa / fc;
                        r = fb / fc;
                        p = s * (2.0 * xm * q * (q - r) - (b - a) * (r - 1.0));
                        q = (q - 1.0) * (r - 1.0) * (s - 1.0);
                    }
                    if (p > 0.0) q = -q;//Check whether in bpunds.
                    p = Math.Abs(p);
                    r = 3.0 * xm * q - Math.Abs(tol1 * q);
                    s = Math.Abs(e * q);
                    // The interpolated step must stay inside the bracket and shrink faster than
                    // half the step before last. Otherwise the method falls back to bisection.
                    if (2.0 * p < (r < s ? r : s)) //Accept interpolation.
                    {
                        e = d;
                        d = p / q;
                    }
                    else
                    {
                        d = xm;//Interpolation failed, use bisection.
                        e = d;
                    }
                }
                else//Bounds decreasing adequately, use bisection.
                {
                    d = xm;
                    e = d;
                }
                a = b;//Move last best guess to a.
                fa = fb;
                // A step of at least tol1 is always taken toward c, so the loop cannot stall on
                // steps smaller than the tolerance.
                if (Math.Abs(d) > tol1)
                    b += d;//Evaluate new trial root.
                else
                    b += Function.SIGN(tol1, xm);
                fb = func.Invoke(b);
            }
            try
            {
                throw new System.Exception();
            }
            catch (System.Exception)
            {
                MessageBox.Show("Maximum number of iterations exceeded in zbrent", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }
    }
}
