/*
 * Solves a banded linear system in place from a factorization stored as band arrays a and al with
 * a pivot list indx. Forward elimination applies the row swaps and multipliers, and back
 * substitution uses up to m1 + m2 superdiagonal entries per row.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Banbks
    {
        public Banbks() { }
        private void SWAP(ref double a, ref double b)
        {
            double dum = a;
            a = b;
            b = dum;
        }
        public void banbks(double[,] a, int n, int m1, int m2, double[,] al, int[] indx, double[] b)
        {
            int i, k, l;
            int mm = (m1 + m2 + 1);
            l = m1;
            for (k = 0; k < n; k++)
            {
                // indx entries are 1-based row numbers, hence the subtraction.
                i = indx[k] - 1;
                if (i != k)
                {
                    SWAP(ref b[k], ref b[i]);
                }
                if (l < n) l++;
                // l grows by one per row up to n, so with m1 = 1 and n = 4 row k = 0 updates only
                // row 1.
                for (i = k + 1; i < l; i++) b[i] -= al[k, i - k - 1] * b[k];
            }
            l = 1;
            for (i = n - 1; i >= 0; i--)
            {
                double sum = b[i];
                // l grows to mm, so rows near the bottom use fewer band entries than the rest.
                for (k = 1; k < l; k++) sum -= a[i, k] * b[k + i];
                b[i] = sum / a[i, 0];
                if (l < mm) l++;
            }
        }
    }
}
