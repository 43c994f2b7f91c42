/*
 * Finds all eigenvalues of an upper Hessenberg matrix a (n by n, zero-based) by shifted
 * double-step QR iteration. Real parts go to wr and imaginary parts to wi, and a is overwritten.
 * It works up from the bottom of the active block, rows l..nn. A 1×1 or 2×2 block is deflated when
 * a subdiagonal entry becomes negligible. Otherwise a sweep is applied and the search repeats. t
 * accumulates the exceptional shifts that have been subtracted from the diagonal.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Eigensystems
{
    class Hqr
    {
        public Hqr()
        {
        }
        public void hqr(double[,] a, int n, double[] wr, double[] wi)
        {
            int nn, m, l, k, j, its, i, mmin;
            double z, y, x, w, v, u, t, s, r = 0.0, q = 0.0, p = 0.0, anorm = 0.0;

            // anorm sums only entries on or above the subdiagonal. It stands in for the scale when
            // both neighbouring diagonal entries are zero.
            for (i = 0; i < n; i++)
                for (j = Math.Max(i - 1, 0); j < n; j++)
                    anorm += Math.Abs(a[i,j]);

            nn = n - 1;
            t = 0.0;
            // nn is the last row still unresolved. Each deflation lowers it by one or two.
            while (nn >= 0)
            {
                its = 0;
                do
                {
                    // Scans upward for a subdiagonal entry so small that adding it to s leaves s
                    // unchanged. Setting that entry to zero splits the matrix there. If none is
                    // found, l ends at 0.
                    for (l = nn; l >= 1; l--)
                    {
                        s = Math.Abs(a[l - 1,l - 1]) + Math.Abs(a[l,l]);
                        if (s == 0.0) s = anorm;
                        if ((double)(Math.Abs(a[l,l - 1]) + s) == s)
                        {
                            a[l,l - 1] = 0.0;
                            break;
                        }
                    }
                    x = a[nn,nn];
                    // A 1×1 block has split off. Its eigenvalue is the diagonal entry plus the
                    // accumulated shift t.
                    if (l == nn)
                    {
                        wr[nn] = x + t;
                        wi[nn--] = 0.0;
                    }
                    else
                    {
                        y = a[nn - 1,nn - 1];
                        w = a[nn,nn - 1] * a[nn - 1,nn];
                        // A 2×2 block gives a quadratic, with p half the diagonal difference and q
                        // its discriminant. For diagonal 3 and 1 with w = 0, z becomes 2, so wr =
                        // 3 and 1. For zero diagonal with w = −1, q is −1, giving 0 ± 1i.
                        if (l == nn - 1)
                        {
                            p = 0.5 * (y - x);
                            q = p * p + w;
                            z = Math.Sqrt(Math.Abs(q));
                            x += t;
                            if (q >= 0.0)
                            {
                                // z takes the sign of p so that p + z does not cancel. The second
                                // root then comes from the product w/z.
                                z = p + Function.SIGN(z, p);
                                wr[nn - 1] = wr[nn] = x + z;
                                if (z != 0.0) wr[nn] = x - w / z;
                                wi[nn - 1] = wi[nn] = 0.0;
                            }
                            else
                            {
                                wr[nn - 1] = wr[nn] = x + p;
                                wi[nn - 1] = -(wi[nn] = z);
                            }
                            nn -= 2;
                        }
                        else
                        {
                            // Past 30 iterations a message is shown and the iteration ends with an
                            // exception.
                            if (its == 30)
                            {
                                try
                                {
                                    throw new System.Exception();
                                }
                                catch (System.Exception)
                                {
                                    MessageBox.Show("Too many iterations in hqr",
                                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    throw;
                                }
                            }
                            // At iterations 10 and 20 the current x is moved into t. Substitute
                            // shift values x, y and w are then built from the last two subdiagonal
                            // magnitudes.
                            if (its == 10 || its == 20)
                            {
                                t += x;
                                for (i = 0; i <= nn; i++) a[i,i] -= x;
                                s = Math.Abs(a[nn,nn - 1]) + Math.Abs(a[nn - 1,nn - 2]);
                                y = x = 0.75 * s;
                                w = -0.4375 * s * s;
                            }
                            ++its;
                            // For each m, forms the first column (p, q, r) of the double-shift
                            // product, scaled by its size. It stops at l, or at the first m where
                            // the neighbouring subdiagonal term adds nothing to v.
                            for (m = nn - 2; m >= l; m--)
                            {
                                z = a[m,m];
                                r = x - z;
                                s = y - z;
                                p = (r * s - w) / a[m + 1,m] + a[m,m + 1];
                                q = a[m + 1,m + 1] - z - r - s;
                                r = a[m + 2,m + 1];
                                s = Math.Abs(p) + Math.Abs(q) + Math.Abs(r);
                                p /= s;
                                q /= s;
                                r /= s;
                                if (m == l) break;
                                u = Math.Abs(a[m,m - 1]) * (Math.Abs(q) + Math.Abs(r));
                                v = Math.Abs(p) * (Math.Abs(a[m - 1,m - 1]) + Math.Abs(z) + Math.Abs(a[m + 1,m + 1]));
                                if ((double)(u + v) == v) break;
                            }
                            // Clears the entries two and three below the diagonal from m + 2 down.
                            // The sweep uses these slots for its fill-in.
                            for (i = m + 2; i <= nn; i++)
                            {
                                a[i,i - 2] = 0.0;
                                if (i != m + 2) a[i,i - 3] = 0.0;
                            }
                            // Chases the bulge down with reflections of three components, or two
                            // at the last row.
                            for (k = m; k <= nn - 1; k++)
                            {
                                if (k != m)
                                {
                                    p = a[k,k - 1];
                                    q = a[k + 1,k - 1];
                                    r = 0.0;
                                    if ((k != nn - 1)) r = a[k + 2,k - 1];
                                    if ((x = Math.Abs(p) + Math.Abs(q) + Math.Abs(r)) != 0.0)
                                    {
                                        p /= x;
                                        q /= x;
                                        r /= x;
                                    }
                                }
                                // s carries the sign of p so that p + s does not cancel. A zero
                                // vector needs no reflection.
                                if ((s = Function.SIGN(Math.Sqrt(p * p + q * q + r * r), p)) == 0.0) continue;
                                if (k == m)
                                {
                                    // At the starting row, the subdiagonal entry is negated only
                                    // when the sweep did not start at l.
                                    if (l != m)
                                        a[k,k - 1] = -a[k,k - 1];
                                }
                                else a[k,k - 1] = -s * x;
                                p += s;
                                x = p / s;
                                y = q / s;
                                z = r / s;
                                q /= p;
                                r /= p;
                                // The row update spans columns k..nn. At k = nn − 1, only two rows
                                // change.
                                for (j = k; j <= nn; j++)
                                {
                                    p = a[k,j] + q * a[k + 1,j];
                                    if (k != nn - 1)
                                    {
                                        p += r * a[k + 2,j];
                                        a[k + 2,j] -= p * z;
                                    }
                                    a[k + 1,j] -= p * y;
                                    a[k,j] -= p * x;
                                }
                                // The column update stops at row min(nn, k + 3). Rows below that
                                // are still zero in this column range.
                                mmin = nn < k + 3 ? nn : k + 3;
                                for (i = l; i <= mmin; i++)
                                {
                                    p = x * a[i,k] + y * a[i,k + 1];
                                    if (k != nn - 1)
                                    {
                                        p += z * a[i,k + 2];
                                        a[i,k + 2] -= p * r;
                                    }
                                    a[i,k + 1] -= p * q;
                                    a[i,k] -= p;
                                }
                            }
                        }
                    }
                } while (l < nn - 1);
            }
        }
    }
}
