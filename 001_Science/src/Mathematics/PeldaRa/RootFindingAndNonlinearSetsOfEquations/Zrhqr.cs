using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.Eigensystems;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
    class Zrhqr
    {
        int MAXM = 50;	// Maximum anticipated value of m+1.


        public Zrhqr()
        {
        }

        /// <summary>
        /// a holds m+1 coefficients from the constant term up to a[m]; rtr and rti must hold at
        /// least m entries.
        /// </summary>
        public void zrhqr(double[] a, int m, double[] rtr, double[] rti)
        {
            // Find all roots of a polynomial with real coefficients, i=1,2,…,m+1: 
            // sum_(i=1)^(m+1)a(i)x^(i-1)
            // The method is to construct an upper Hessenberg matrix whose eigenvalues are the desired roots, 
            // balance it and then find its eigenvalues with the routine hqr.

            Science.Mathematics.PeldaRa.Eigensystems.Balanc b = new Science.Mathematics.PeldaRa.Eigensystems.Balanc();
            Science.Mathematics.PeldaRa.Eigensystems.Hqr h = new Science.Mathematics.PeldaRa.Eigensystems.Hqr();
            int j, k;
            double xr, xi;
            double[,] hess = new double[MAXM, MAXM];	// Matrix is stored and returned in double precision.

            // a[m] is the divisor that makes the polynomial monic; after the dialog the method
            // returns without computing any roots.
            if (m > MAXM || a[m] == 0.0)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("bad args in zrhqr",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            for (k = 0; k < m; k++)
            {			// Construct the matrix.
                // This is the companion matrix: the first row holds -a[m-k-1]/a[m] and the
                // subdiagonal holds ones, so its eigenvalues are the polynomial roots.
                hess[0, k] = -a[m - k - 1] / a[m];
                for (j = 1; j < m; j++) hess[j, k] = 0.0;
                if (k != m - 1) hess[k + 1, k] = 1.0;
            }
            // balanc and hqr both change hess in place, so the balancing has to come before the
            // eigenvalue search.
            b.balanc(hess, m);			// Balance it prior to calling hqr.
            h.hqr(hess, m, rtr, rti);		// Find eigenvalues of Hessenberg matrix.

            // Sort the roots by their real parts by straight insertion.
            for (j = 1; j < m; j++)
            {
                xr = rtr[j];
                xi = rti[j];
                for (k = j - 1; k >= 0; k--)
                {
                    // Only the real parts are compared; each root's imaginary part moves together
                    // with it, so conjugate pairs stay side by side.
                    if (rtr[k] <= xr) break;
                    rtr[k + 1] = rtr[k];
                    rti[k + 1] = rti[k];
                }
                rtr[k + 1] = xr;
                rti[k + 1] = xi;
            }
        }

    }
}
