using System;
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
    class Pade
    {
        const double BIG = 1.0e30;
        double resid;

        public Pade() { }

        /// <summary>
        /// Norm of the last change made by iterative improvement of the denominator solution.
        /// </summary>
        public double Residual { get { return resid; } }

        /// <summary>
        /// cof[0..2n] holds the power series c0 + c1 x + ... + c2n x^2n. On return cof[0..n] holds
        /// the numerator p0..pn and cof[n+1..2n] the denominator q1..qn of the diagonal Padé
        /// approximant (p0 + ... + pn x^n) / (1 + q1 x + ... + qn x^n), the form ratval evaluates
        /// with mm = kk = n.
        /// </summary>
        public void pade(double[] cof, int n)
        {
            int j, k;
            double rr, rrold, sum;
            double[,] q = new double[n, n];
            double[,] qlu = new double[n, n];
            double[] x = new double[n];
            double[] y = new double[n];
            double[] z = new double[n];
            Ludcmp ludcmp = new Ludcmp();
            Lubksb lubksb = new Lubksb();
            Mprove mprove = new Mprove();

            // The x^(n+1)..x^2n terms of (series)·(denominator) must vanish; z = -q solves
            // sum_k c(n+j-k) z_k = c(n+j).
            for (j = 0; j < n; j++)
            {
                y[j] = x[j] = cof[n + j + 1];
                for (k = 0; k < n; k++)
                {
                    q[j, k] = cof[j - k + n];
                    qlu[j, k] = q[j, k];
                }
            }
            ludcmp.ludcmp(qlu);
            int[] indx = ludcmp.RowPermutation;
            lubksb.lubksb(qlu, indx, x);
            rr = BIG;
            // Iterative improvement until the correction stops shrinking.
            do
            {
                rrold = rr;
                for (j = 0; j < n; j++) z[j] = x[j];
                mprove.mprove(q, qlu, indx, y, x);
                for (rr = 0.0, j = 0; j < n; j++) rr += (z[j] - x[j]) * (z[j] - x[j]);
            } while (rr < rrold);
            resid = Math.Sqrt(rrold);
            // Numerator: p_k = c_k - sum_{j=1..k} z_j c_(k-j).
            for (k = 1; k <= n; k++)
            {
                for (sum = cof[k], j = 1; j <= k; j++) sum -= z[j - 1] * cof[k - j];
                y[k - 1] = sum;
            }
            for (j = 1; j <= n; j++)
            {
                cof[j] = y[j - 1];
                cof[j + n] = -z[j - 1];
            }
        }
    }
}
