using System;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
    /// <summary>
    /// The Kolmogorov-Smirnov probability Q_KS(alam) = 2 sum_(j>=1) (-1)^(j-1) exp(-2 j^2 alam^2).
    /// </summary>
    class Probks
    {
        const double EPS1 = 0.001, EPS2 = 1.0e-8;

        public Probks()
        {
        }

        public double probks(double alam)
        {
            int j;
            double a2, fac = 2.0, sum = 0.0, term, termbf = 0.0;
            a2 = -2.0 * alam * alam;
            for (j = 1; j <= 100; j++)
            {
                term = fac * Math.Exp(a2 * j * j);
                sum += term;
                if (Math.Abs(term) <= EPS1 * termbf || Math.Abs(term) <= EPS2 * sum) return sum;
                // Alternating signs.
                fac = -fac;
                termbf = Math.Abs(term);
            }
            // The series fails to converge only for small alam, where Q is 1.
            return 1.0;
        }
    }
}
