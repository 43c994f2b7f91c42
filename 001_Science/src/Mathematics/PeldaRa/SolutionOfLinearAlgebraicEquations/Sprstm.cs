/*
 * Multiplies two sparse matrices in row-indexed storage, forming each entry (i, j) as the dot
 * product of row i of the first with row j of the second. ija[0]-2 is the row count, and the
 * diagonal is stored first in the value array. ija[0]-1 is the 0-based slot of the first
 * off-diagonal value. For row i, ija[i] up to ija[i+1]-1 are the 1-based positions of its
 * off-diagonal values, and the index array holds their 1-based columns at those same positions.
 * The result goes to sc and ijc in the same layout, and nmax bounds how much they can hold.
 */
using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Sprstm
    {
        public Sprstm()
        {
        }

        public void sprstm(double[] sa, ulong[] ija, double[] sb, ulong[] ijb,
            double thresh, ulong nmax, double[] sc, ulong[] ijc)
        {
            ulong i, j, k, kk;

            ulong ijma = ija[0] - 1;

            // Both operands must have the same row count; otherwise a message box is shown and
            // nothing is written.
            if (ija[0] != ijb[0])
            {
                try { throw new Exception(); }
                catch (Exception) { System.Windows.Forms.MessageBox.Show("sprstm: sizes do not match", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
                return;
            }

            ijc[0] = ija[0];

            for (i = 0; i < ija[0] - 2; i++)  /* Loop over diagonal plus off-diagonal. */
            {
                for (j = 0; j < ijb[0] - 2; j++)
                {
                    ulong ii, jj, kij;
                    double sum;

                    // The product of the two diagonal entries contributes only when i equals j.
                    if (i == j) sum = sa[i] * sb[j]; else sum = 0.0;

                    ii = ija[i];
                    jj = ijb[j];

                    for (;;)  /* Do the sparse dot product. */
                    {
                        if (ii >= ija[i + 1]) break;
                        k = ija[ii - 1];
                        // An element of A in column j meets B's diagonal entry of row j.
                        if (k == j + 1) sum += sa[ii - 1] * sb[j];
                        else
                        {
                            while (jj < ijb[j + 1])
                            {
                                kk = ijb[jj - 1];
                                // An element of B in column i meets A's diagonal entry of row i.
                                if (kk == i + 1)
                                {
                                    sum += sa[i] * sb[jj++ - 1];
                                    continue;
                                }
                                else if (kk < k) jj++;
                                else if (kk == k) sum += sa[ii - 1] * sb[jj++ - 1];
                                else break;
                            }
                        }
                        ii++;
                    }

                    // Once A's row is used up, any remaining B entries in column i still pair with
                    // A's diagonal.
                    for (kij = jj; kij <= ijb[j + 1] - 1; kij++)
                        if (ijb[kij - 1] == i + 1) sum += sa[i] * sb[kij - 1];

                    if (i == j)
                        sc[i] = sum;
                    else if (Math.Abs(sum) > thresh)
                    {
                        // When storage runs out, a message box is shown and the output is left
                        // partly filled.
                        if (ijma > nmax - 1)
                        {
                            try { throw new Exception(); }
                            catch (Exception) { System.Windows.Forms.MessageBox.Show("sprstm: nmax too small", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
                            return;
                        }

                        sc[ijma] = sum;

                        ijc[ijma++] = j + 1;
                    }
                }
                // Since j runs upward, each output row gets its columns in increasing order, and
                // ijc[i+1] records where the next row starts.
                ijc[i + 1] = ijma + 1;
            }
        }
    }
}
