using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    /// <summary>
    /// Multiplies the transpose of a matrix in row-indexed sparse storage (as in Sprsax) by x,
    /// giving b.
    /// </summary>
    class Sprstx
    {
        public Sprstx()
        {
        }

        public void sprstx(double[] sa, ulong[] ija, double[] x, double[] b, ulong n)
        {
            ulong i, j, k;
            if ((ija[0] - 1) != (n + 1))
            {
                MessageBox.Show("sprstx: mismatched vector and matrix", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (i = 0; i < n; i++) b[i] = sa[i] * x[i];
            // Entry k of row i lies in column ija[k]-1 of the matrix, so it adds to that element
            // of the transposed product.
            for (i = 0; i < n; i++)
            {
                for (k = ija[i] - 1; k < ija[i + 1] - 1; k++)
                {
                    j = ija[k] - 1;
                    b[j] += sa[k] * x[i];
                }
            }
        }
    }
}
