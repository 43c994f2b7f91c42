/*
 * Fits a rational function with numerator degree mm and denominator degree kk to fn on [a,b],
 * aiming at a small maximum error. It samples 8*(mm+kk+1) points that are denser near both ends.
 * Over five passes it builds a linearised weighted least-squares system, solves it by SVD,
 * measures the error at every point, and reweights by the absolute error. The fit with the lowest
 * maximum error is returned and stored in Deviation. Result gathers one log line per pass.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
    public class Ratlsq
    {
        private double dev;
        private string res;

        public double Deviation
        {
            get { return dev; }
        }
        public string Result
        {
            get { return res; }
        }

        /// <summary>
        /// Method Ratlsq
        /// </summary>
        /// <param name="fn">The function to be approximated</param>
        /// <param name="a">lower point</param>
        /// <param name="b">upper point</param>
        /// <param name="mm">requested numerator polynomial degree.</param>
        /// <param name="kk">requested denominator polynomial degree.</param>
        public Ratfn ratlsq(Function.ToLastType<double, double> fn, double a, double b, int mm, int kk)
        {
            const int NPFAC = 8;
            const int MAXIT = 5;
            const double PIO2 = 1.5707963267948966;
            const double BIG = 1.0e99;
            int i, it, ncof, npt;
            double devmax, e, sum;
            double[] try1, x, coff, y, wt, ee;
            double[,] u;

            Ratfn rat;
            // Example: mm=2, kk=1 gives ncof=4 unknowns (3 numerator and 1 denominator
            // coefficient) and npt=32 sample points.
            ncof = mm + kk + 1;
            npt = NPFAC * ncof;
            try1 = new double[npt];
            coff = new double[ncof];
            ee = new double[npt];
            y = new double[npt];
            x = new double[npt];
            wt = new double[npt];
            u = new double[npt, ncof];
            rat = new Ratfn(coff, mm + 1, kk + 1);
            dev = BIG;
            for (i = 0; i < npt; i++)
            {
                // The points follow a squared-sine spacing, with the first half measured from a
                // and the rest from b, so they crowd toward both ends. Example: i=0 gives x=a;
                // with npt=32, indices 0 to 14 use the first branch.
                if (i < (npt / 2 - 1))
                {
                    e = PIO2 * i / (npt - 1.0);
                    x[i] = a + (b - a) * Function.SQR(Math.Sin(e));
                }
                else
                {
                    e = PIO2 * (npt - i) / (npt - 1.0);
                    x[i] = b - (b - a) * Function.SQR(Math.Sin(e));
                }
                y[i] = fn(x[i]);
                wt[i] = 1d;
                ee[i] = 1d;
            }
            devmax = 0.0;
            for (it = 0; it < MAXIT; it++)
            {
                for (i = 0; i < npt; i++)
                {
                    e = wt[i];
                    // The target is the weighted function value shifted by a term built from
                    // devmax and the previous error's sign. devmax is 0 on the first pass, so that
                    // pass fits fn directly.
                    try1[i] = e * (y[i] + Function.SIGN(devmax, ee[i]));
                    // Columns 0 to mm hold wt*x^j for the numerator. The remaining columns hold
                    // -try1*x^k, k=1..kk, which turns y*(1+sum d_k x^k) = P(x) into a system that
                    // is linear in all coefficients.
                    for (int j = 0; j < mm + 1; j++)
                    {
                        u[i, j] = e;
                        e *= x[i];
                    }
                    e = -try1[i];
                    for (int k = mm + 1; k < ncof; k++)
                    {
                        e *= x[i];
                        u[i, k] = e;
                    }
                }
                // SVD gives the least-squares solution of the overdetermined npt by ncof system
                // and writes it into coff.
                SVD svdtop = new SVD(u);
                svdtop.solve(try1, coff);
                e = sum = 0.0;
                Ratfn ratold = new Ratfn(coff, mm + 1, kk + 1);
                for (i = 0; i < npt; i++)
                {
                    // Each new weight is the absolute error at that point, so the next pass
                    // stresses the worst-fitted points. devmax becomes the mean absolute error and
                    // e the maximum.
                    ee[i] = ratold.Evaluate(x[i]) - y[i];
                    wt[i] = Math.Abs(ee[i]);
                    sum += wt[i];
                    if (wt[i] > e) e = wt[i];
                }
                devmax = sum / npt;
                // dev starts at 1e99, so the first pass is always kept. Later passes replace it
                // when their maximum error is smaller or equal.
                if (e <= dev)
                {
                    rat = ratold;
                    dev = e;
                }

                res += " ratlsq iteration= " + it.ToString();
                res += "  max error=  +/- " + e.ToString() + "\r\n";
            }
            return rat;
        }
    }
}
