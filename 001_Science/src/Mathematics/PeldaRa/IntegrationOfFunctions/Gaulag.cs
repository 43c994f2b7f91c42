/*
 * Computes n nodes x and weights w for Gaussian quadrature with the weight x^alf·e^(−x). Each node
 * starts from an estimate and is refined by Newton's method on a three-term polynomial recurrence.
 * Its weight then comes from a log-gamma ratio.
 */
using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
    using System;
    using System.Windows.Forms;

    class Gaulag
    {
        double EPS = 3.0e-14;
        int MAXIT = 10;

        public Gaulag()
        {
        }

        public void gaulag(double[] x, double[] w, int n, double alf)
        {
            Gammln gm = new Gammln();
            int i, j, its;
            double p1 = 0.0, p2 = 0.0, p3 = 0.0, pp = 0.0, z = 0.0, z1 = 0.0, tmp = 0.0;
            for (i = 0; i < n; i++)
            {
                // The first two guesses use closed formulas. Later guesses extrapolate from the
                // last guess z and the root before it, x[i − 2], so the nodes are found in
                // ascending order.
                if (i == 0)
                {
                    z = (1.0 + alf) * (3.0 + 0.92 * alf) / (1.0 + 2.4 * n + 1.8 * alf);
                }
                else if (i == 1)
                {
                    z = z + (15.0 + 6.25 * alf) / (1.0 + 0.9 * alf + 2.5 * n);
                }
                else
                {
                    tmp =(double)( i - 1);
                    z = z + ((1.0 + 2.55 * tmp) / (1.9 * tmp) + 1.26 * tmp * alf / (1.0 + 3.5 * tmp)) *
                    (z - x[i - 2]) / (1.0 + 0.3 * alf);
                }
                for (its = 0; its < MAXIT; its++)
                {
                    p1 = 1.0;
                    p2 = 0.0;
                    // After this loop, p1 is the degree-n polynomial at z and p2 is degree n − 1.
                    for (j = 0; j < n; j++)
                    {
                        p3 = p2;
                        p2 = p1;
                        p1 = ((2 * j + 1 + alf - z) * p2 - (j + alf) * p3) / (j + 1);
                    }
                    // pp is the derivative, from the relation z·Pₙ′ = n·Pₙ − (n + alf)·Pₙ₋₁.
                    pp = (n * p1 - (n + alf) * p2) / z;
                    z1 = z;
                    z = z1 - p1 / pp;
                    if (Math.Abs(z - z1) <= EPS) break;
                }
                // After MAXIT iterations without convergence, a message is shown but the last z is
                // still stored.
                if (its == MAXIT)
                {
                    try
                    {
                        throw new System.Exception();
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("too many iterations in gaulag",
                            "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                x[i] = z;
                // The gamma ratio is taken as the exp of a log difference so the large gamma
                // values do not overflow. For example, n = 1 and alf = 0 give x = 1 and w = 1.
                w[i] = -Math.Exp(gm.gammln(alf + n) - gm.gammln((double)n)) / (pp * n * p2);
            }
        }
    }
}
