/*
 * Factors a square matrix in place into lower and upper triangles by Crout's method, with partial
 * pivoting scaled by each row's largest entry. Afterwards RowPermutation holds the pivot row
 * chosen for each column, and Sign is +1 or -1 according to the parity of row swaps. n is taken as
 * the square root of the element count, so a must be n×n.
 */
using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Ludcmp
    {
        int[] indx;
        double d, TINY = 1.0e-20; 

        public Ludcmp()
        {
        }


        public int[] RowPermutation
        {
            get
            {
                return indx;
            }
        }

        public double Sign
        {
            get
            {
                return d;
            }
        }

        public void ludcmp(double[,] a)
        {
            int n = System.Convert.ToInt32(Math.Sqrt(a.Length));
            int i, imax = 0, j, k;
            indx = new int[n];
            double big, dum, sum, temp;

            // vv[i] holds 1 over row i's largest magnitude, so candidate pivots are compared
            // relative to their own row's scale.
            double[] vv = new double[n];

            d = 1.0;
            for (i = 0; i < n; i++)
            {
                big = 0.0;
                for (j = 0; j < n; j++)
                    if ((temp = Math.Abs(a[i, j])) > big) big = temp;
                if (big == 0.0)
                {
                    try { throw new Exception(); }
                    catch (Exception) { System.Windows.Forms.MessageBox.Show("Singular matrix in routine ludcmp", "Invalid", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }

                }
                vv[i] = 1.0 / big;
            }

            for (j = 0; j < n; j++)
            {
                // Fills the entries above the diagonal in column j, using only rows that are
                // already finished.
                for (i = 0; i < j; i++)
                {
                    sum = a[i, j];
                    for (k = 0; k < i; k++) sum -= a[i, k] * a[k, j];
                    a[i, j] = sum; 
                }

                big = 0.0;
                for (i = j; i < n; i++)
                {
                    sum = a[i, j];
                    for (k = 0; k < j; k++)
                        sum -= a[i, k] * a[k, j];
                    a[i, j] = sum; 
                    // Because the test is >=, a tie in scaled size picks the later row.
                    if ((dum = vv[i] * Math.Abs(sum)) >= big)
                    {
                        big = dum;
                        imax = i;
                    }
                }
                if (j != imax)
                {
                    for (k = 0; k < n; k++)
                    {
                        dum = a[imax, k];
                        a[imax, k] = a[j, k];
                        a[j, k] = dum;
                    }
                    d = -d;
                    // Row j's old contents moved to row imax, so their scale moves with them;
                    // vv[j] is not read again.
                    vv[imax] = vv[j];
                }

                indx[j] = imax;

                // A zero pivot is replaced with TINY so the division below stays finite.
                if (a[j, j] == 0.0) a[j, j] = TINY;
                if (j != n)
                {
                    dum = 1.0 / a[j, j];
                    // Below-diagonal entries become multipliers, and the lower factor's unit
                    // diagonal is not stored. Example: [[1,2],[3,4]] swaps its rows because a
                    // scaled 0.75 beats 0.5. This gives multiplier 1/3, upper factor
                    // [[3,4],[0,2/3]], indx {1,1} and d -1.
                    for (i = j + 1; i < n; i++) a[i, j] *= dum;
                }
            }
        }
    }
}
