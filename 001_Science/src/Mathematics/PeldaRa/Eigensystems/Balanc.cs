using System;

namespace Science.Mathematics.PeldaRa.Eigensystems
{
    /// <summary>
    /// Balances a[0..n-1,0..n-1] in place by a similarity transform with powers of 2, so that
    /// each row and its column have comparable norms. The eigenvalues are unchanged and become
    /// less sensitive to rounding in Hqr.
    /// </summary>
    class Balanc
    {
        const double RADIX = 2.0;

        public Balanc()
        {
        }

        public void balanc(double[,] a, int n)
        {
            int last, j, i;
            double s, r, g, f, c, sqrdx;
            sqrdx = RADIX * RADIX;
            last = 0;
            while (last == 0)
            {
                last = 1;
                for (i = 0; i < n; i++)
                {
                    // Norms of column i and row i without the diagonal.
                    r = c = 0.0;
                    for (j = 0; j < n; j++)
                        if (j != i)
                        {
                            c += Math.Abs(a[j, i]);
                            r += Math.Abs(a[i, j]);
                        }
                    if (c != 0.0 && r != 0.0)
                    {
                        g = r / RADIX;
                        f = 1.0;
                        s = c + r;
                        // f is the power of the radix that brings c closest to r.
                        while (c < g)
                        {
                            f *= RADIX;
                            c *= sqrdx;
                        }
                        g = r * RADIX;
                        while (c > g)
                        {
                            f /= RADIX;
                            c /= sqrdx;
                        }
                        if ((c + r) / f < 0.95 * s)
                        {
                            last = 0;
                            g = 1.0 / f;
                            for (j = 0; j < n; j++) a[i, j] *= g;
                            for (j = 0; j < n; j++) a[j, i] *= f;
                        }
                    }
                }
            }
        }
    }
}
