/*
 * Integrates second-order equations over htot with nstep equal steps using Stoerm's rule. The
 * first half of y holds positions and the second half first derivatives, d2y holds second
 * derivatives at xs, and derivs must return an array whose first half holds second derivatives.
 * The result is left in Yout; y is not changed.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
    class Stoerm
    {
        double[] yout;
        public double[] Yout
        {
            get { return yout; }
        }
        public Stoerm() { }
        public void stoerm(double[] y, double[] d2y, int nv, double xs, double htot, int nstep, Function.DoubleDoubleAToDoubleA derivs)
        {
            int nn, neqns, nm1, nm2;
            double h, halfh, x;
            double[] yk = new double[nv];

            // E.g. htot = 1 and nstep = 4 give h = 0.25 and halfh = 0.125.
            h = htot / nstep;
            halfh = 0.5 * h;
            neqns = nv / 2;
            for (int n = 0; n < neqns; n++)
            {
                nm1 = neqns + n;
                // The second half of yk holds position increments per step rather than
                // derivatives, starting with a half-step correction.
                yk[nm1] = h * (y[nm1] + halfh * d2y[n]);
                yk[n] = y[n] + yk[nm1];
            }
            x = xs + h;
            this.yout = derivs(x, yk);
            {
                double h2 = h * h;
                for (nn = 1; nn < nstep; nn++)
                {
                    for (int n = 0; n < neqns; n++)
                    {
                        nm1 = neqns + n;
                        // Each step adds h² times the latest second derivative to the increment
                        // and then the increment to the position.
                        yk[n] += (yk[nm1] += h2 * yout[n]);
                    }
                    x += h;
                    yout = derivs(x, yk);
                }
                for (int n = 0; n < neqns; n++)
                {
                    nm2 = neqns + n;
                    // Converts the last increment back into a derivative using a half-step
                    // correction from the last second derivative.
                    yout[nm2] = yk[nm2] / h + halfh * yout[n];
                    yout[n] = yk[n];
                }
            }
        }
    }
}
