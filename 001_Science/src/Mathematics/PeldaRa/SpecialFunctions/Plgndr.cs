/*
 * Computes the associated Legendre function P_l^m(x). It starts from P_m^m, built as a closed-form
 * product, and recurs upward in degree to l. Invalid m or x shows a message and rethrows the
 * exception.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Plgndr
    {
        public Plgndr()
        {

        }

        public double plgndr(int l, int m, double x)
        {
            double y = 0.0;

            // Requires 0 <= m <= l and -1 <= x <= 1.
            if (m < 0 || m > l || Math.Abs(x) > 1.0)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Bad arguments in routine plgndr", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }
            double pll = 1.0;
            double pmm = 1.0;
            double fact = 1.0;
            if (m > 0)
            {
                // Writing 1 - x^2 as (1-x)(1+x) keeps accuracy near x = ±1.
                double somx2 = Math.Sqrt((1.0 - x) * (1.0 + x));
                // The loop gives pmm = (-1)^m (2m-1)!! (1-x^2)^(m/2). For m = 2 it multiplies
                // (-1*somx2) by (-3*somx2), giving 3(1-x^2).
                for (int i = 1; i <= m; i++)
                {
                    pmm *= (-fact * somx2);
                    fact += 2.0;
                }
            }
            if (l == m)
                return pmm;
            else
            {
                // P_(m+1)^m = x (2m+1) P_m^m starts the two-term recurrence.
                double pmmp1 = x * (2 * m + 1) * pmm;
                if (l == (m + 1))
                    return pmmp1;
                else
                {
                    for (int j = m + 2; j <= l; j++)
                    {
                        // The recurrence is (j-m) P_j = x(2j-1) P_(j-1) - (j+m-1) P_(j-2). pmm and
                        // pmmp1 carry the last two values.
                        y = (x * (2 * j - 1) * pmmp1 - (j + m - 1) * pmm) / (j - m);
                        pmm = pmmp1;
                        pmmp1 = y;
                    }
                    return y;
                }
            }
        }
    }
}
