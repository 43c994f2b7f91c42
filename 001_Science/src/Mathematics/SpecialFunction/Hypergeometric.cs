/*
 * Evaluates the Gauss hypergeometric function 2F1(a,b;c;z) for complex arguments. Inside |z| <=
 * 1/2 it sums the power series with hypser. Farther out it gets the value and derivative at a
 * start point z0 from the series. It then integrates the hypergeometric equation along the
 * straight path z0 + s*dz, s from 0 to 1, with odeint, rkqs and rkck. The routines pass parameters
 * and results through static fields, so calls must not overlap.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.SpecialFunction
{
    public class Hypergeometric
    {
        /// <summary>
        /// The parameters and path are kept here for hypdrv, because the Function delegate passes
        /// only s and the state.
        /// </summary>
        static Complex aa, bb, cc, z0, dz;
        
        /// <summary>
        /// Outputs of hypser: the series value and its derivative with respect to z.
        /// </summary>
        static Complex series, deriv;
        /// <summary>
        /// The points odeint records, xp for s and yp[i] for state component i.
        /// </summary>
        static System.Collections.ArrayList[] yp;
        static System.Collections.ArrayList xp = new System.Collections.ArrayList(1);
        /// <summary>
        /// With dxsav at 0, a point is recorded whenever s has moved since the last record.
        /// </summary>
        static double dxsav = 0.0;
        /// <summary>
        /// nok counts steps taken at the tried size; nbad counts those rkqs had to shrink.
        /// </summary>
        static int nok = 0;
        static int nbad = 0;
        /// <summary>
        /// Outputs of rkqs: the new s, the step it took and the step it suggests next.
        /// </summary>
        internal static double xout;
        internal static double hdid, hnext;
        internal delegate double[] Function(double y, double[] x);
        /// <summary>
        /// Outputs of rkck: the advanced state and its error estimate. They are fresh arrays on
        /// each call.
        /// </summary>
        static double[] yout, yerr;
        
        public Hypergeometric()
        {

        }

        public static Complex Hypergeometric2F1(Complex a, Complex b, Complex c, Complex z)
        {
            double EPS = 1.0e-6;
            Complex t;
            Complex[] y = new Complex[2];
            Function fftnbp10 = new Function(hypdrv);
            double[] yy = new double[4];
            // The test compares |z|^2 with 0.25, that is |z| with 1/2, where the series converges
            // fast.
            if ((z.Real * z.Real + z.Imaginary * z.Imaginary) <= 0.25)
            {
                hypser(a, b, c, z);
                t = series;
                y[1] = deriv;
                return t;
            }
            else
            {
                // z0 follows the sign of Re z, or of Im z when Re z > 1. The straight path to z
                // then avoids z = 0 and z = 1, where hypdrv divides by z(1-z).
                if (z.Real < 0.0)
                    z0 = new Complex(-0.5, 0.0);
                else if (z.Real <= 1.0)
                    z0 = new Complex(0.5, 0.0);
                else
                    z0 = new Complex(0.0, (z.Imaginary >= 0.0 ? 0.5 : -0.5));
                aa = a;
                bb = b;
                cc = c;
                
                dz = z - z0;
                hypser(aa, bb, cc, z0);
                y[0] = series;
                y[1] = deriv;
                // odeint works on doubles, so F and F' are split into real and imaginary parts:
                // four equations.
                yy[0] = y[0].Real;
                yy[1] = y[0].Imaginary;
                yy[2] = y[1].Real;
                yy[3] = y[1].Imaginary;
                // Tolerance 1e-6, first step 0.1 and minimum step 1e-4 over s in [0,1]; yy comes
                // back holding the values at s = 1.
                odeint(yy, 4, 0.0, 1.0, EPS, 0.1, 0.0001, fftnbp10);
                y[0] = new Complex(yy[0], yy[1]);
                return y[0];
            }
        }

        /// <summary>
        /// Rewrites z(1-z)F'' + (c-(a+b+1)z)F' - abF = 0 along the path. dF/ds = F'*dz and dF'/ds =
        /// F''*dz. yy[2..3] hold dF/dz, not dF/ds.
        /// </summary>
        private static double[] hypdrv(double s, double[] yy)
        {
            Complex one = new Complex(1.0, 0.0);
            double[] yyprime = new double[4];
            Complex z;
            Complex[] y = new Complex[2], yprime = new Complex[2];
            y[0] = new Complex(yy[0], yy[1]);
            y[1] = new Complex(yy[2], yy[3]);
            z = z0 + s * dz;
            yprime[0] = y[1] * dz;
            yprime[1] = ((aa * bb * y[0] - (cc - (aa + bb + one) * z) * y[1]) * (dz / (z * (one - z))));
            yyprime[0] = yprime[0].Real;
            yyprime[1] = yprime[0].Imaginary;
            yyprime[2] = yprime[1].Real;
            yyprime[3] = yprime[1].Imaginary;
            return yyprime;
        }

        /// <summary>
        /// Sums the series term by term until adding a term no longer changes the sum, for at most
        /// 1000 terms. deriv takes each term before its 1/n and z factors, which is the term of
        /// dF/dz. On the first pass deriv = ab/c and series = 1 + ab z/c. The local aa, bb and cc
        /// shadow the static fields and leave them untouched.
        /// </summary>
        private static void hypser(Complex a, Complex b, Complex c, Complex z)
        {
            Complex one = new Complex(1.0, 0.0);
            deriv = new Complex(0.0, 0.0);
            int n;
            Complex aa, bb, cc, summation, temp, term;
            term = new Complex(1.0, 0.0);
            Complex temp1 = term;
            aa = a;
            bb = b;
            cc = c;
            for (n = 1; n <= 1000; n++)
            {
                term *= aa * (bb / cc);
                deriv.Real += term.Real;
                deriv.Imaginary += term.Imaginary;
                term *= (1.0 / n * z);
                series = temp1 + term;
                if (series.Real == temp1.Real && series.Imaginary == temp1.Imaginary)
                    return;
                temp1 = series;
                // Raising each parameter by one advances the rising factorials for the next term.
                aa += one;
                bb += one;
                cc += one;
            }
            try
            {
                throw new System.Exception();
            }
            catch (System.Exception)
            {
                MessageBox.Show("convergence failure in hypser", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Integrates derivs from x1 to x2 with adaptive steps, starting from ystart and writing
        /// the end state back into it. Before each step it sets the error scale yscal and clips the
        /// step so it lands on x2. It fails after MAXSTP steps or when the suggested step falls to
        /// hmin or below.
        /// </summary>
        private static void odeint(double[] ystart, int nvar, double x1, double x2, double eps, double h1, double hmin, Function derivs)
        {
            int MAXSTP = 10000;
            double TINY = 1.0e-30;
            yp = new System.Collections.ArrayList[nvar];
            xp.Clear();
            for (int i = 0; i < nvar; i++)
                yp[i] = new System.Collections.ArrayList(1);
            int kmax, nstp;
            double xsav, x, hh, h;
            double[] yscal = new double[nvar];
            double[] y = new double[nvar];
            double[] dydx = new double[nvar];
            x = x1;
            // The step takes the sign of the direction of integration.
            h = Math.Sign(x2 - x1) * h1;
            nok = nbad = 0;
            for (nstp = 0; nstp < nvar; nstp++)
                y[nstp] = ystart[nstp];
            // Setting xsav back by twice dxsav ensures the first point is recorded when dxsav is
            // nonzero.
            xsav = x - dxsav * 2.0;
            for (nstp = 1; nstp <= MAXSTP; nstp++)
            {
                dydx = derivs.Invoke(x, y);
                for (kmax = 0; kmax < nvar; kmax++)
                    yscal[kmax] = Math.Abs(y[kmax]) + Math.Abs(dydx[kmax] * h) + TINY;
                if (Math.Abs(x - xsav) > Math.Abs(dxsav))
                {
                    xp.Add(x);
                    for (kmax = 0; kmax < nvar; kmax++)
                        yp[kmax].Add(y[kmax]);
                    xsav = x;
                }
                // With x1 = 0, x2 = 1, x = 0.95 and h = 0.1, x+h falls outside [x1,x2], so h
                // becomes 0.05.
                if ((x + h - x2) * (x + h - x1) > 0.0)
                    h = x2 - x;
                rkqs(y, dydx, nvar, x, h, eps, yscal, derivs);
                x = xout;
                // hdid equals h only when rkqs did not shrink the step.
                if (hdid == h)
                    ++nok;
                else
                    ++nbad;
                // Integration ends once x reaches or passes x2 in the direction of travel.
                if ((x - x2) * (x2 - x1) >= 0.0)
                {
                    for (kmax = 0; kmax < nvar; kmax++)
                        ystart[kmax] = y[kmax];
                    xp.Add(x);
                    for (kmax = 0; kmax < nvar; kmax++)
                        yp[kmax].Add(y[kmax]);
                    return;
                }
                if (Math.Abs(hnext) <= hmin)
                {
                    try
                    {
                        throw new System.Exception();
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("Step size too small in odeint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw;
                    }
                    
                }
                h = hnext;
            }
            try
            {
                throw new System.Exception();
            }
            catch (System.Exception)
            {
                MessageBox.Show("Too many steps in routine odeint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Takes one error-controlled step. It calls rkck and scales the worst ratio yerr/yscal by
        /// eps. Above 1 it shrinks h by SAFETY*errmax^-0.25 and retries. Otherwise it accepts the
        /// step, updates y in place and sets xout, hdid and hnext.
        /// </summary>
        internal static void rkqs(double[] y, double[] dydx, int n, double x, double htry, double eps, double[] yscal, Function derivs)
        {
            const double SAFETY = 0.9, PGROW = -0.2, PSHRNK = -0.25, ERRCON = 1.89e-4;
            int i;
            double errmax, h, htemp;
            double[] ytemp = new double[n];
            h = htry;//Set stepsize to the initial trial value.
            for (; ; )
            {
                rkck(y, dydx, n, x, h, derivs);//Take a step.
                // ytemp takes the array rkck just allocated, which the next rkck call does not
                // reuse.
                ytemp = yout;
                errmax = 0.0;//Evaluate accuracy.
                for (i = 0; i < n; i++)
                    errmax = Math.Max(errmax, Math.Abs(yerr[i] / yscal[i]));
                errmax /= eps;//Scale relative to required tolerance.
                if (errmax > 1.0)
                {//Truncation error too larg, reduce.
                    h = SAFETY * h * (Math.Pow(errmax, PSHRNK));
                    //stepsize, not less than factor of 10.
                    if (h < 0.1 * h)
                        h *= .1;
                    htemp = x + h;
                    // x + h equal to x means h is below double resolution at x, so no step can be
                    // taken.
                    if (htemp == x)
                    {
                        try
                        {
                            throw new System.Exception();
                        }
                        catch (System.Exception)
                        {
                            MessageBox.Show("stepsize underflow in rkqs", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            throw;
                        }
                    }
                }
                else
                {//Step succeeded. Compute size of next step.
                    // ERRCON is where 0.9*errmax^-0.2 equals 5: 0.9 * (1.89e-4)^-0.2 ≈ 5. Growth
                    // is therefore capped at five times the step.
                    if (errmax > ERRCON)
                        hnext = (SAFETY * h * Math.Pow(errmax, PGROW));
                    else
                        hnext = (5.0 * h);
                    xout = (x + (hdid = h));
                    for (i = 0; i < n; i++) y[i] = ytemp[i];//Successful step; return.
                    return;
                }
            }
        }

        /// <summary>
        /// Takes one six-stage embedded Runge–Kutta step from x with step h, using dydx as the
        /// first stage. yout is the C-weighted combination. yerr is the difference between the two
        /// weightings, which rkqs uses as the error estimate.
        /// </summary>
        private static void rkck(double[] y, double[] dydx, int n, double x, double h, Function derivs)
        {
            yout = new double[n];
            yerr = new double[n];
            int j;
            const double A2 = 0.2, A3 = 0.3, A4 = 0.6, A5 = 1.0, A6 = 0.875, B21 = 0.2, B31 = 3.0 / 40.0, B32 = 9.0 / 40.0, B41 = 0.3, B42 = -0.9, B43 = 1.2, B51 = -11.0 / 54.0, B52 = 2.5,
            B53 = -70.0 / 27.0, B54 = 35.0 / 27.0, B61 = 1631.0 / 55296.0, B62 = 175.0 / 512.0, B63 = 575.0 / 13824.0, B64 = 44275.0 / 110592.0, B65 = 253.0 / 4096.0, C1 = 37.0 / 378.0, C3 = 250.0 / 621.0,
            C4 = 125.0 / 594.0, C6 = 512.0 / 1771.0, DC1 = C1 - (2825.0 / 27648.0), DC3 = C3 - 18575.0 / 48384.0, DC4 = C4 - (13525.0 / 55296.0), DC5 = -277.0 / 14336.0, DC6 = C6 - 0.25;
            double[] ak2 = new double[n];
            double[] ak3 = new double[n];
            double[] ak4 = new double[n];
            double[] ak5 = new double[n];
            double[] ak6 = new double[n];
            double[] ytemp = new double[n];
            for (j = 0; j < n; j++)
                ytemp[j] = y[j] + B21 * h * dydx[j];
            ak2 = derivs.Invoke(x + A2 * h, ytemp);
            for (j = 0; j < n; j++)
                ytemp[j] = y[j] + h * (B31 * dydx[j] + B32 * ak2[j]);
            ak3 = derivs.Invoke(x + A3 * h, ytemp);
            for (j = 0; j < n; j++)
                ytemp[j] = y[j] + h * (B41 * dydx[j] + B42 * ak2[j] + B43 * ak3[j]);
            ak4 = derivs.Invoke(x + A4 * h, ytemp);
            for (j = 0; j < n; j++)
                ytemp[j] = y[j] + h * (B51 * dydx[j] + B52 * ak2[j] + B53 * ak3[j] + B54 * ak4[j]);
            ak5 = derivs.Invoke(x + A5 * h, ytemp);
            for (j = 0; j < n; j++)
                ytemp[j] = y[j] + h * (B61 * dydx[j] + B62 * ak2[j] + B63 * ak3[j] + B64 * ak4[j] + B65 * ak5[j]);
            ak6 = derivs.Invoke(x + A6 * h, ytemp);
            for (j = 0; j < n; j++)
                yout[j] = y[j] + h * (C1 * dydx[j] + C3 * ak3[j] + C4 * ak4[j] + C6 * ak6[j]);
            for (j = 0; j < n; j++)
                yerr[j] = h * (DC1 * dydx[j] + DC3 * ak3[j] + DC4 * ak4[j] + DC5 * ak5[j] + DC6 * ak6[j]);
        }
    }
}
