/*
 * Advances a system of ODEs by one adaptive fourth-order Rosenbrock step, using the derivs,
 * jacobian and partial delegates inherited from StepperBase. step evaluates the Jacobian and
 * x-derivative once, then loops: dy fills k1..k5, yout and yerr, error reduces yerr to a scaled
 * norm, and success accepts the step or shrinks h. On acceptance it may call prepare_dense, which
 * must read the start-of-step y before step overwrites it; dense_out later interpolates from those
 * coefficients and xold. Controller state (hold, errold, reject, first_step) carries over from one
 * call to the next.
 */
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using System;
using System.Linq;

namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
    /* Fourth order Rosenbrock step with error estimate. The new values are stored in yout, and the
    error estimate is given by yerr. */
    public class StepperRoss : StepperBase
    {
        /// <summary>
        /// Start-of-step Jacobian and x-partial, computed once in step and reused by every retried
        /// dy call at a smaller h.
        /// </summary>
        double[,] dfdy;
        double[] dfdx; 
        double[] k1;
        double[] k2;
        double[] k3;
        double[] k4;
        double[] k5;
        double[] k6;
        double[] cont1;
        double[] cont2;
        double[] cont3;
        double[] cont4;
        double[,] a;
        double chnext;
        /// <summary>
        /// errold and hold from the last accepted step feed the predictive factor in success;
        /// reject marks a failed previous attempt, and first_step skips the predictive factor until
        /// one step has been accepted.
        /// </summary>
        double errold;
        double hold;
        bool reject = false;
        bool first_step = true;
     
        public StepperRoss(int nvar) : base(nvar)
        {
            // Every work array has length n, and dy and error loop over y.Length, so the y passed
            // to step must have exactly n entries.
            neqn = n;
            yout = new double[n];
            yerr = new double[n];
            k1 = new double[n];
            k2 = new double[n];
            k3 = new double[n];
            k4 = new double[n];
            k5 = new double[n];
            k6 = new double[n];
            cont1 = new double[n];
            cont2 = new double[n];
            cont3 = new double[n];
            cont4 = new double[n];
            a = new double[n,n];
        }

        /// <summary>
        /// Fourth order Rosenbrock step with error estimate. The new values are stored in yout, and the
        /// error estimate is given by yerr.
        /// </summary>
        public override void step(ref double x, double[] y, double[] dydx, double htry)
        {
            double[] ytemp=new double[n];
            double h = htry;
            dfdy = jacobian(x, y);
            dfdx = partial(x, y);
            while (true)
            {
                dy(ref x, y, dydx, h);
                double err = error(y);
                // On failure success has already replaced h with a smaller value by reference, so
                // the next pass redoes dy from the same x and y.
                if (success(err, ref h))
                    break;
                // The message box is shown and the exception is then rethrown, ending the step.
                if (Math.Abs(h) <= Math.Abs(x)*EPS)
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("stepsize underflow in StepperRoss", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        throw;
                    }
            }
            // The derivative at the new point becomes dydx for the next call; prepare_dense runs
            // before the copy below so cont1 still gets the old y.
            ytemp = derivs(x + h, yout);
            if (dense)
                prepare_dense(y, ytemp, h);
            for (int i = 0; i < n; i++)
            {
                dydx[i] = ytemp[i];
                y[i] = yout[i];
            }
            xold = x;
            // hdid is the accepted h, which can be smaller than htry after rejections; Odeint
            // counts the step as bad when hdid differs from its request.
            x = x + (hdid = h);
            hnext = chnext;
        }

        void dy(ref double x, double[] y, double[] dydx, double h)
        {
            int nn = y.Length;
            double c2 = 0.386;
            double c3 = 0.21;
            double c4 = 0.63;
            double d1 = 0.25;
            double d2 = -0.1043;
            double d3 = 0.1035;
            double d4 = -0.03620000000000023;
            double a21 = 1.544;
            double a31 = 0.9466785280815826;
            double a32 = 0.2557011698983284;
            double a41 = 3.314825187068521;
            double a42 = 2.896124015972201;
            double a43 = 0.9986419139977817;
            double a51 = 1.221224509226641;
            double a52 = 6.019134481288629;
            double a53 = 12.53708332932087;
            double a54 = -0.687886036105895;
            double c21 = -5.6688;
            double c31 = -2.430093356833875;
            double c32 = -0.2063599157091915;
            double c41 = -0.1073529058151375;
            double c42 = -9.594562251023355;
            double c43 = -20.47028614809616;
            double c51 = 7.496443313967647;
            double c52 = -10.24680431464352;
            double c53 = -33.99990352819905;
            double c54 = 11.7089089320616;
            double c61 = 8.083246795921522;
            double c62 = -7.981132988064893;
            double c63 = -31.52159432874371;
            double c64 = 16.31930543123136;
            double c65 = -6.058818238834054;
            double gam = 0.25;

            double[] ytemp = new double[nn];
            double[] dydxnew = new double[nn];
            int i, j;

            /* Set up the coefficients of the linear system to be solved. */
            for (i = 0; i < nn; i++)
            {
                for (j = 0; j < nn; j++) a[i, j] = -dfdy[i, j];
                // Example: with h = 0.1 the diagonal gains 1/(0.25·0.1) = 40. The matrix depends
                // on h, so it is rebuilt and factored on every attempt.
                a[i, i] += 1.0 / (gam * h);        // Add 1/(gam*h) to the diagonal.
            }

            LUdcmp lu = new LUdcmp(a);

            for (i = 0; i < nn; i++)
                ytemp[i] = dydx[i] + h * d1 * dfdx[i]; // Compute the right-hand side.
            lu.solve(ytemp, k1);

            // Step 2.
            for (i = 0; i < nn; i++) ytemp[i] = y[i] + a21 * k1[i];
            dydxnew = derivs(x + c2 * h, ytemp);
            for (i = 0; i < nn; i++)
                ytemp[i] = dydxnew[i] + h * d2 * dfdx[i] + c21 * k1[i] / h;
            lu.solve(ytemp, k2);

            // Step 3.
            for (i = 0; i < nn; i++) ytemp[i] = y[i] + a31 * k1[i] + a32 * k2[i];
            dydxnew = derivs(x + c3 * h, ytemp);
            for (i = 0; i < nn; i++)
                ytemp[i] = dydxnew[i] + h * d3 * dfdx[i] + (c31 * k1[i] + c32 * k2[i]) / h;
            lu.solve(ytemp, k3);

            /* Step 4. */
            for (i = 0; i < nn; i++) ytemp[i] = y[i] + a41 * k1[i] + a42 * k2[i] + a43 * k3[i];
            dydxnew = derivs(x + c4 * h, ytemp);
            for (i = 0; i < nn; i++)
                ytemp[i] = dydxnew[i] + h * d4 * dfdx[i] + (c41 * k1[i] + c42 * k2[i] + c43 * k3[i]) / h;
            lu.solve(ytemp, k4);

            // Make an intermediate yout step 5.
            for (i = 0; i < nn; i++) ytemp[i] = y[i] + a51 * k1[i] + a52 * k2[i] + a53 * k3[i] + a54 * k4[i];

            var xx = x + h;
            dydxnew = derivs(xx, ytemp);
            for (i = 0; i < nn; i++)
                k6[i] = dydxnew[i] + (c51 * k1[i] + c52 * k2[i] + c53 * k3[i] + c54 * k4[i]) / h;
            lu.solve(k6, k5);

            // Make an yout step. Set the error estimate yerr and step 6.
            for (i = 0; i < nn; i++) ytemp[i] += k5[i];

            // ytemp now holds y plus a51·k1 … a54·k4 plus k5; the last correction solved into yerr
            // is added to give yout and also serves as the error estimate.
            dydxnew = derivs(xx, ytemp);

            for (i = 0; i < nn; i++)
                k6[i] = dydxnew[i] + (c61 * k1[i] + c62 * k2[i] + c63 * k3[i] + c64 * k4[i] + c65 * k5[i]) / h;
            lu.solve(k6, yerr);

            for (i = 0; i < nn; i++) yout[i] = ytemp[i] + yerr[i];
        }


        void prepare_dense(double[] y, double[] dydx, double h)
        {
            int nn = y.Length;
            double d1 = 10.12623508344586;
            double d2 = -7.487995877610167;
            double d3 = -34.80091861555747;
            double d4 = -7.992771707568823;
            double d5 = 1.025137723295662;
            double e1 = -0.6762803392801253;
            double e2 = 6.087714651680015;
            double e3 = 16.43084320892478;
            double e4 = 24.76722511418386;
            double e5 = -6.594389125716872;
            /* Store conrol variables for dense output. */
            for (int i = 0; i < nn; i++)
            {
                // cont1 and cont2 are the step's start and end values, so dense_out returns y at s
                // = 0 and yout at s = 1.
                cont1[i] = y[i];
                cont2[i] = yout[i];
                cont3[i] = d1 * k1[i] + d2 * k2[i] + d3 * k3[i] + d4 * k4[i] + d5 * k5[i];
                cont4[i] = e1 * k1[i] + e2 * k2[i] + e3 * k3[i] + e4 * k4[i] + e5 * k5[i];
            }
        }


        public override double dense_out(int i, double x, double h)
        {
            // s is the fraction of the step, so h must be the step just taken. Example: xold = 2,
            // h = 0.5, x = 2.25 gives s = 0.5 and s1 = 0.5.
            double s = (x - xold) / h;
            double s1 = 1.0 - s;
            return cont1[i] * s1 + s * (cont2[i] + s1 * (cont3[i] + s * cont4[i]));
        }

        double error(double[] y)
        {
            int nn = y.Length;
            double err = 0.0;
            double sk;

            for (int i = 0; i < nn; i++)
            {
                // err is an RMS of yerr over components, each scaled by atol +
                // rtol·max(|y|,|yout|); err ≤ 1 means within tolerance. Example: atol = 1e-6, rtol
                // = 1e-3, |yout| = 2, yerr = 0.001 give sk ≈ 0.002 and a term of about 0.25.
                sk = atol + rtol * Math.Max(Math.Abs(y[i]), Math.Abs(yout[i]));
                err += (yerr[i] / sk) * (yerr[i] / sk);
            }
            return Math.Sqrt(err / nn);
        }

        bool success(double err, ref double h)
        {
            double safe = 0.9;
            double grow = 5.0, fac = 1.0 / 6.0;
            // temp is clamped to [1/6, 5], so the proposal lies between h/5 and 6h. Example: err =
            // 0.0625 gives 0.5/0.9 ≈ 0.556 and htemp ≈ 1.8h; err = 16 gives about 2.22 and htemp ≈
            // 0.45h.
            double temp = Math.Max(fac, Math.Min(grow, Math.Pow(err, 0.25) / safe));
            double htemp = h / temp;

            /* Step succeeded */
            if (err <= 1.0)
            {
                if (!first_step)
                {
                    // Taking the larger temp chooses the smaller of the two proposed steps.
                    double factor = (hold / h) * Math.Pow((err * err) / errold, 0.25) / safe;
                    factor = Math.Max(fac, Math.Min(grow, factor));
                    temp = Math.Max(temp, factor);
                    htemp = h / temp;
                }
                first_step = false;
                hold = h;
                errold = Math.Max(0.01, err); /* The value 0.01 prevents a too large a stepsize after a step with very small value of
                   error because then the step would be accepted but next stepsize
                   would be very large */
                if (reject) htemp = (h >= 0.0 ? Math.Min(htemp, h) : Math.Max(htemp, h));
                // If the prior attempt was rejected, chnext has just been capped at |h| with h's
                // sign; clearing reject lets later steps grow again.
                chnext = htemp;
                reject = false;
                return true;
            }
            else
            {
                // h becomes the smaller htemp, and the set reject flag stops the next accepted
                // step from proposing growth.
                h = htemp;
                reject = true;
                return false;
            }
        }

    }
}
