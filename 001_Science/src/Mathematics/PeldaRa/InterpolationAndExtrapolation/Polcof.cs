using System;
using Science.Mathematics.PeldaRa.InterpolationAndExtrapolation;

namespace Science.Mathematics.PeldaRa.InterpolationAndExtrapolation
{
    class Polcof
    {
        public Polcof()
        {

        }

        /// <summary>
        /// This works by repeated extrapolation to x = 0: each coefficient is the intercept, after
        /// which the data is reduced by one degree.
        /// </summary>
        public void polcof(double[] xa, double[] ya, int n, double[] cof)
        {
            //  Given arrays xa[0..n] and ya[0..n] containing a tabulated function yai = f(xai), this routine returns an array
            // of coefficients cof[0..n] such that yai = sum_(j=0)^(n)cof[j]x^(j)ai.

            Science.Mathematics.PeldaRa.InterpolationAndExtrapolation.Polint pt = new Polint();
            int k, j, i;
            // Copies are made here because the loop below changes x and y.
            double[] x = new double[n + 1];
            double[] y = new double[n + 1];
            for (j = 0; j <= n; j++)
            {
                x[j] = xa[j];
                y[j] = ya[j];
            }
            for (j = 0; j <= n; j++)
            {
                pt.polint(x, y, n + 1 - j, 0.0);
                cof[j] = pt.Y;         // Extrapolate to x = 0 to get the polynomial coefficient cof[j] from the n+1-j
                // data points left in x and y.
                double xmin = 1.0E+38; // Initialize a big number to find the smallest x.
                k = -1;
                for (i = 0; i <= (n - j); i++)
                {
                    if (Math.Abs(x[i]) < xmin)
                    {
                        xmin = Math.Abs(x[i]);
                        k = i;
                    }
                    // A point with x = 0 cannot be divided; it is the point dropped below, since
                    // its |x| is smallest.
                    if (x[i] != 0.0) y[i] = (y[i] - cof[j]) / x[i];
                }
                // Fit in a polynomial of one lower order, which restores the differences to the value of the polynomial times x.
                // Remove that polynomial from the stored difference to get the next one.
                for (i = (k + 1); i <= (n - j); i++)
                {
                    y[i - 1] = y[i];
                    x[i - 1] = x[i];
                }
            }
        }
    }
}
