/*
 * Multiplies a matrix in row-indexed sparse form by x into b. The diagonal sits in sa[0..n-1] and
 * ija[0..n] point to where each row's off-diagonal entries start. Each entry sa[k] with k at or
 * past n lies in column ija[k]; the indices stored in ija count from 1.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Sprsax
    {
        public Sprsax()
        {

        }

        public void sprsax(double[] sa, ulong[] ija, double[] x, double[] b, ulong n)
        {
            // The first off-diagonal entry follows the n diagonal slots and one unused slot, so
            // ija[0] must be n+2; for n = 3 it must be 5.
            if ((ija[0] - 1) != (n + 1))
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("sprsax: mismatched vector and matrix", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            for (ulong i = 0; i < n; i++)
            {
                b[i] = sa[i] * x[i];
                for (ulong k = ija[i] - 1; k < ija[i + 1] - 1; k++) b[i] += sa[k] * x[ija[k] - 1];
            }
        }
    }
}
