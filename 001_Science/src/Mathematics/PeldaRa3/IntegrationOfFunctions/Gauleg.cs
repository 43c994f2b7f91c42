using System;

namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    /// <summary>
    /// Gauss-Legendre nodes and weights on [x1,x2].
    /// </summary>
    public class Gauleg
    {
        public Gauleg()
        {}

        /// <summary>
        /// Fills x and w (both of length n) with the abscissas and weights of the n-point
        /// Gauss-Legendre rule on [x1,x2].
        /// </summary>
        public void gauleg(double x1, double x2, double[] x, double[] w)
        {
            const double EPS = 1.0e-14;
            double z1, z, xm, xl, pp, p3, p2, p1;
            int n = x.Length;
            // The roots are symmetric, so only half of them are found.
            int m = (n + 1) / 2;
            xm = 0.5 * (x2 + x1);
            xl = 0.5 * (x2 - x1);
            for (int i = 0; i < m; i++)
            {
                // Starting guess for the i-th root, refined by Newton's method.
                z = Math.Cos(Math.PI * (i + 0.75) / (n + 0.5));
                do
                {
                    p1 = 1.0;
                    p2 = 0.0;
                    // Recurrence for the Legendre polynomial P_n at z.
                    for (int j = 0; j < n; j++)
                    {
                        p3 = p2;
                        p2 = p1;
                        p1 = ((2.0 * j + 1.0) * z * p2 - j * p3) / (j + 1);
                    }
                    // Derivative of P_n from P_n and P_(n-1).
                    pp = n * (z * p1 - p2) / (z * z - 1.0);
                    z1 = z;
                    z = z1 - p1 / pp;
                } while (Math.Abs(z - z1) > EPS);
                x[i] = xm - xl * z;
                x[n - 1 - i] = xm + xl * z;
                w[i] = 2.0 * xl / ((1.0 - z * z) * pp * pp);
                w[n - 1 - i] = w[i];
            }
        }
    }
}
