/*
 * Estimates the derivative of func at x with central differences at step sizes h, h/1.4, h/1.96
 * and so on, and improves them by Richardson extrapolation in the tableau a. Row 0 holds the raw
 * differences; row j holds the j-th extrapolation. The estimate with the smallest error seen so
 * far is returned, and that error is kept in err for the Error property. Error is only meaningful
 * after a call.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
    class Dfridr
    {
        private double err;

        /// <summary>
        /// The error of a central difference grows with even powers of the step, so shrinking the
        /// step by CON cuts the leading error by CON2 = 1.96. BIG seeds err so the first
        /// extrapolation is always kept. SAFE sets how far the tableau may drift before the search
        /// stops.
        /// </summary>
        private double CON = 1.4, CON2 = (1.4 * 1.4), BIG = 1.0e30, SAFE = 2.0;
        private int NTAB = 10;

        public Dfridr()
        {
        }

        public double Error
        {
            get
            {
                return err;
            }
        }

        public double dfridr(Function.DoubleToDouble func, double x, double h)
        {
            int i, j;
            double errt, fac, hh, ans = 0.0;
            // The tableau has NTAB = 10 columns, one per step size, so func is called at most 20
            // times.
            double[,] a = new double[NTAB, NTAB];
            if (h == 0.0)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("h must be nonzero in dfridr.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            hh = h;
            a[0, 0] = (func.Invoke(x + hh) - func.Invoke(x - hh)) / (2.0 * hh);
            err = BIG;
            for (i = 1; i < NTAB; i++)//Successive rows,columns
            {
                hh /= CON;
                a[0, i] = (func.Invoke(x + hh) - func.Invoke(x - hh)) / (2.0 * hh);
                fac = CON2;
                for (j = 1; j <= i; j++)//later approximations.
                {
                    // Each extrapolation removes one more even power of the step. fac is 1.96 for
                    // the first order and 1.96^2 for the second.
                    a[j, i] = (a[j - 1, i] * fac - a[j - 1, i - 1]) / (fac - 1.0);
                    fac = CON2 * fac;
                    // The error estimate is the larger difference from the two entries this value
                    // was built from.
                    errt = Math.Max(Math.Abs(a[j, i] - a[j - 1, i]), Math.Abs(a[j, i] - a[j - 1, i - 1]));//The error strategy is to compare each new extrapolation
                    if (errt <= err)//If error is decrease, save the new answer.
                    {
                        err = errt;
                        ans = a[j, i];
                    }
                }
                // When the newest diagonal entry moves away from the last one by at least SAFE
                // times the best error, rounding has begun to dominate. The best answer so far is
                // returned early.
                if (Math.Abs(a[i, i] - a[i - 1, i - 1]) >= SAFE * err)//Higher-order terms are no long reducing
                {
                    //the error, break out of major loop.
                    return ans;
                }
            }
            return ans;//Return with our best answer.
        }
    }
}
