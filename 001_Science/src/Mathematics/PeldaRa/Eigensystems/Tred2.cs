/*
 * Reduces a symmetric matrix to tridiagonal form with Householder steps, working from the last row
 * up. On return d holds the diagonal and e the subdiagonal with e[0] = 0, and a is overwritten by
 * the accumulated orthogonal transformation. During reduction, d[i] temporarily holds each step's
 * h so the accumulation pass can tell which steps were applied.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Eigensystems
{
    class Tred2
    {
        public Tred2() { }
        public void tred2(double[,] a, int n, double[] d, double[] e)
        {
            for (int i = n - 1; i >= 1; i--)
            {
                int l = i - 1;
                double h = 0.0;
                double scale = 0.0;
                // For i = 1 the row has one element below the diagonal, so no reflection is needed
                // and h stays 0.
                if (l > 0)
                {
                    // Scaling by the absolute row sum keeps squared terms in range; a zero sum
                    // means the row is already reduced.
                    for (int k = 0; k <= l; k++)
                        scale += Math.Abs(a[i, k]);
                    if (scale == 0.0) //Skip transformation.
                        e[i] = a[i, l];
                    else
                    {
                        for (int k = 0; k <= l; k++)
                        {
                            a[i, k] /= scale;
                            h += a[i, k] * a[i, k];
                        }
                        double f = a[i, l];
                        // g takes the sign opposite to f so that f - g adds magnitudes; scaled row
                        // [3,4] has scale 7, f = 4/7, g = -5/7 and e[i] = -5.
                        double g = (f >= 0.0 ? -Math.Sqrt(h) : Math.Sqrt(h));
                        e[i] = scale * g;
                        // In the same example, h becomes 25/49 + 20/49 = 45/49 and a[i,l] becomes
                        // 9/7.
                        h -= f * g;
                        a[i, l] = f - g;
                        f = 0.0;
                        for (int j = 0; j <= l; j++)
                        {
                            //Next statement can be omitted if eigenvectors are not required
                            a[j, i] = a[i, j] / h;
                            g = 0.0;

                            //For the symmetry of the of the reduced matrix
                            for (int k = 0; k <= j; k++)
                                g += a[j, k] * a[i, k];
                            for (int k = j + 1; k <= l; k++)
                                g += a[k, j] * a[i, k];

                            //Form element of p in temporarily unused element of e
                            e[j] = g / h;
                            f += e[j] * a[i, j];
                        }

                        double hh = f / (h + h);

                        //Form  vector
                        for (int j = 0; j <= l; j++)
                        {
                            f = a[i, j];
                            e[j] = g = e[j] - hh * f;

                            //Reduce a, equation (11.2.13)
                            for (int k = 0; k <= j; k++)
                                a[j, k] -= (f * e[k] + g * a[i, k]);
                        }
                    }
                }
                else
                    e[i] = a[i, l];
                // Zero h marks a skipped step, which the accumulation pass tests before applying
                // the transformation.
                d[i] = h;
            }
            //next two statements are for retaining vectors
            d[0] = 0.0;
            e[0] = 0.0;

            //Beginning of accumulation of transformation matrices
            for (int i = 0; i <= n - 1; i++)
            {
                int l = i - 1;
                //This block skipped when i=0
                if (d[i] != 0.0)
                {
                    for (int j = 0; j <= l; j++)
                    {
                        double g = 0.0;
                        for (int k = 0; k <= l; k++)
                            g += a[i, k] * a[k, j];
                        for (int k = 0; k <= l; k++)
                            a[k, j] -= g * a[k, i];
                    }
                }
                // Diagonal values are taken before the row is reset to the identity pattern.
                d[i] = a[i, i];
                a[i, i] = 1.0;
                // Clears row i and column i off the diagonal, leaving a orthogonal after the last
                // i.
                for (int j = 0; j <= l; a[i, j] = a[j, i] = 0.0, j++) ;
            }
        }
    }
}
