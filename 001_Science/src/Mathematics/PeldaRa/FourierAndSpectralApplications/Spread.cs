/*
 * Adds y at a real position x into yy, with positions numbered from 1. The value is spread over m
 * neighbouring points using Lagrange weights. An integral x adds y to a single element. nfac holds
 * 0! through 9!, so the table covers m up to 10.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
    class Spread
    {
        public Spread()
        {
        }
        public void spread(double y, double[] yy, ulong n, double x, int m)
        {
            int j, nden, ihi, ilo;
            long[] nfac = new long[] { 1, 1, 2, 6, 24, 120, 720, 5040, 40320, 362880 };
            double fac;

            if (m > 10)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("factorial table too small in spread",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            int i = (int)x;
            if (x == i)
            {
                yy[i - 1] += y;
            }
            else
            {
                // The window ilo..ihi holds m points around x, clamped to lie within 1..n.
                ilo = (int)Math.Min(Math.Max((long)(x - 0.5 * m + 1.0), 1), (long)n - m + 1);
                ihi = ilo + m - 1;
                nden = (int)nfac[m - 1];
                // fac is the product of (x − j) over the whole window. Each weight divides out its
                // own factor.
                fac = x - ilo;
                for (j = ilo + 1; j <= ihi; j++) fac *= x - j;
                yy[ihi - 1] += y * fac / (nden * (x - ihi));
                for (j = ihi - 1; j >= ilo; j--)
                {
                    // Rebuilds each signed denominator from the previous one. For example, x = 2.5
                    // and m = 2 give ilo = 2 and ihi = 3, with nden 1 then −1, so y is split 0.5
                    // and 0.5.
                    nden = (nden / (j + 1 - ilo)) * (j - ihi);
                    yy[j - 1] += y * fac / (nden * (x - j));
                }
            }
        }
    }
}
