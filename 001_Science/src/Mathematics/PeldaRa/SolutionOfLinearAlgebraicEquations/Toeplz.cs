using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Toeplz
    {
        public Toeplz()
        {

        }

        /// <summary>
        /// r has length 2n-1 and r[n-1] is the diagonal, A[i,j] = r[n-1+i-j]; for n = 3, r[2] is the
        /// diagonal, r[0] and r[1] lie above it and r[3] and r[4] below it.
        /// </summary>
        public void toeplz(double[] r, double[] x, double[] y, int n)
        {
            // Solves the Toeplitz system defined by Equation (2.8.8).  The Toeplitz matrix need not be symmetric.    y[] and r[] are
            // input arrays of length 2*n−1, containing, respectively, the right-hand side and the matrix components as
            // defined in the above mentioned equation, but with r[n−1] intended to be the diagonal of the Toeplitz matrix, and
            // r[0..(n−2)], r[n..(2*n−2)] the components of the matrix on its super- and sub-diagonals, respectively.  x[] is the
            // output array of length n, which contains the solution vector.

            int j, k, m, m1, m2;
            double sd, sgd, sgn, shn, sxn;
            double[] g = new double[n];
            double[] h = new double[n];

            // After this dialog execution stops without dividing by the zero diagonal.
            if (r[n - 1] == 0.0)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("toeplz-1 singular principal minor",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            x[0] = y[0] / r[n - 1];		// Initialize for the recursion.
            // A 1x1 system is solved by the single division above.
            if (n == 1) return;
            g[0] = r[n - 2] / r[n - 1];
            h[0] = r[n] / r[n - 1];
            // Step m extends the solution from order m+1 to order m+2, using the G and H vectors
            // built at the previous order.
            for (m = 0; m < n; m++)
            {   // Main loop over the recursion.
                m1 = m + 2;
                sxn = -y[m1 - 1];		// Compute numerator and denominator for x,
                sd = -r[n - 1];
                for (j = 0; j <= m; j++)
                {
                    // r[n+m1-j-2] walks the row of the next-order matrix from the super-diagonal
                    // side toward the diagonal.
                    sxn += r[n + m1 - j - 2] * x[j];
                    sd += r[n + m1 - j - 2] * g[m - j];
                }
                if (sd == 0.0)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("toeplz-2 singular principal minor",
                            "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                x[m1 - 1] = sxn / sd;		// Compute x.
                j = 0;
                // The earlier components are corrected with the new last component times the
                // reversed G vector.
                while (j <= m) { x[j] -= x[m1 - 1] * g[m - j]; j++; }
                // The return happens here, once x reaches length n, before G and H are grown past
                // length n.
                if (m1 == n) return;

                sgn = -r[n - m1 - 1];		// Compute numerator and denominator for G and H.
                shn = -r[n + m1 - 1];
                sgd = -r[n - 1];
                for (j = 0; j <= m; j++)
                {
                    sgn += r[n + j - m1] * g[j];
                    shn += r[n + m1 - j - 2] * h[j];
                    sgd += r[n + j - m1] * h[m - j];
                }
                if (sd == 0.0 || sgd == 0.0)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("toeplz-3 singular principal minor",
                            "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                g[m1 - 1] = sgn / sgd;		// Compute G and H.
                h[m1 - 1] = shn / sd;
                // m2 = ceil((m+1)/2); j and k move toward each other so every pair is updated from
                // old values, including the middle element when m+1 is odd.
                k = m; m2 = (m + 2) >> 1;
                double pp, qq, pt1, pt2, qt1, qt2;
                pp = g[m1 - 1]; qq = h[m1 - 1];
                j = 0;
                while (j < m2)
                {
                    pt1 = g[j];
                    pt2 = g[k];
                    qt1 = h[j];
                    qt2 = h[k];
                    // All four old values are read into temporaries before any is written, because
                    // g[j] and g[k] depend on each other.
                    g[j] = pt1 - pp * qt2;
                    g[k] = pt2 - pp * qt1;
                    h[j] = qt1 - qq * pt2;
                    h[k--] = qt2 - qq * pt1;

                    j++;
                }
            }
            // This point is reached only if the loop ends without the m1 == n return.
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("toeplz - should not arrive here!",
                    "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
