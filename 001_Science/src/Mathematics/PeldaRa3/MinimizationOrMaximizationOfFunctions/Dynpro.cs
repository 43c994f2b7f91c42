namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    using System;
    using System.Windows.Forms;
    #region Dynpro Class Definition
    /// <summary>
    /// Solves a discrete optimization problem.
    /// Given the cost function cost(is, js, jm) and the number of states, nstate[j], j=1..m, each state corresponding
    /// to increasing x, compute iopt(j), j=1..m, which minimize cost(i1, i2, m) + cost(i2, i3, m - 1) + ... + cost(im-1, im, 2).
    /// The method applies for discrete optimization wherever the cost(i,j,k) can be treated as the cost in stepping from
    /// state i at stage k to state j at stage k - 1.  It is essentially an iterative almost-exhaustive search, where
    /// partial searches that are doomed to be non-optimal are discarded at the earliest possible moment.
    /// </summary>
    public class Dynpro
    {
        /// <summary>
        /// Dynprogs the specified nstate.
        /// </summary>
        /// <param name="nstate">The number of states at stage j, m = nstate.Length.</param>
        /// <param name="cost">The cost[j,k,m] array cost function.</param>
        /// <returns>Integer array iopt[j] the state number at stage j which minimizes the cost.</returns>
        public int[] dynpro(int[] nstate, double[,,] cost)
        {
            double PINF = 1.0e99;
            double TINY = NumericLimits.Epsilon();
            int j, k;
            // m is the index of the last stage, so the stages are 0..m and there are m+1 of them.
            int m = nstate.Length - 1;
            double best, test;
            int[] iopt = new int[m + 1];
            // The backtrack below starts from state 0 at both ends, so a single state there is
            // required. Execution stops after the message.
            if (nstate[0] != 1 || nstate[m] != 1)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("One state allowed in first and last stages.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    throw;
                }
            }
            double[][] sav = new double[m + 1][];
            sav[0] = new double[nstate[0]];
            sav[0][0] = 0.0;
            j = 1;
            for (; j <= m; j++)
            {
                sav[j] = new double[nstate[j]];
                for (k = 0; k < nstate[j]; k++)
                {
                    best = PINF;
                    for (int i = 0; i < nstate[j - 1]; i++)
                        if ((test = sav[j - 1][i] + cost[i, k, j - 1]) < best) best = test;
                    sav[j][k] = best;
                }
            }
            // Backtracking starts at the single last state and walks back through the stages.
            iopt[m] = iopt[0] = 0;
            j = m - 1;
            for (; j > 0; j--)
            {
                k = iopt[j + 1];
                best = sav[j + 1][k];
                int i = 0;
                for (; i < nstate[j]; i++)
                {
                    // This finds the predecessor whose cost reproduces the optimum within relative
                    // round-off. The first match wins on ties; if none match, i ends at nstate[j].
                    if (System.Math.Abs(best - (test = sav[j][i] + cost[i, k, j])) <= TINY * System.Math.Abs(test))
                    {
                        break;
                    }
                }
                iopt[j] = i;
            }
            return iopt;
        }
    }
    #endregion
}
