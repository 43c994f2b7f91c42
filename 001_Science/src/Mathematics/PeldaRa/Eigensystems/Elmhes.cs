/*
 * Reduces the n-by-n matrix a in place to upper Hessenberg form by Gaussian elimination with
 * pivoting. Each step is a similarity transform, so the eigenvalues are kept. For each column m-1
 * it picks the largest entry at or below row m as pivot and swaps both that row and that column
 * into place. It then clears the entries below the subdiagonal, storing each multiplier in the
 * slot it cleared.
 */
using System;

namespace Science.Mathematics.PeldaRa.Eigensystems
{
    class Elmhes
    {
        public Elmhes()
        {
        }

        public void elmhes(double[,] a, int n)
        {
            int m, j, i;
            double y, x;
            // Column m-1 is reduced in stage m; the last column needs no stage because it has
            // nothing below its subdiagonal.
            for (m = 1; m < n - 1; m++)
            {
                x = 0.0;
                i = m;
                for (j = m; j < n; j++)
                {
                    if (Math.Abs(a[j, m - 1]) > Math.Abs(x))
                    {
                        x = a[j, m - 1];
                        i = j;
                    }
                }
                if (i != m)
                {
                    // The row swap is matched by the same column swap, so the transform stays a
                    // similarity.
                    for (j = m - 1; j < n; j++)
                    {
                        y = a[i, j];
                        a[i, j] = a[m, j];
                        a[m, j] = y;
                    }
                    for (j = 0; j < n; j++)
                    {
                        y = a[j, i];
                        a[j, i] = a[j, m];
                        a[j, m] = y;
                    }
                }
                if (x != 0.0)
                {
                    for (i = m + 1; i < n; i++)
                    {
                        // The assignment inside the test reads the entry and checks it in one
                        // step; zero entries need no elimination.
                        if ((y = a[i, m - 1]) != 0.0)
                        {
                            y /= x;
                            // The multiplier is stored in the entry just eliminated, which the
                            // Hessenberg form leaves unused.
                            a[i, m - 1] = y;
                            for (j = m; j < n; j++)
                                a[i, j] -= y * a[m, j];
                            // Adding y times column i to column m undoes the row operation on the
                            // other side, completing the similarity.
                            for (j = 0; j < n; j++)
                                a[j, m] += y * a[j, i];
                        }
                    }
                }
            }
        }
    }
}
