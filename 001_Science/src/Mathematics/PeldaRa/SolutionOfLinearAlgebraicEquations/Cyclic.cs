/*
 * Solves a tridiagonal system with extra corner entries, alpha bottom-left and beta top-right, by
 * the Sherman–Morrison formula. The corners are written as the outer product of u =
 * (gamma,0,...,alpha) and v = (1,0,...,beta/gamma). Their diagonal parts are moved into bb, and
 * the tridiagonal system with bb is solved for both r and u. The two solutions are then combined
 * into x.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Cyclic
    {
        public Cyclic()
        {
        }

        public void cyclic(double[] a, double[] b, double[] c, double alpha, double beta, double[] r, double[] x, ulong n)
        {
            Tridag objTridag = new Tridag();

            ulong i;
            double fact, gamma;
            double[] bb = new double[n];
            double[] u = new double[n];
            double[] z = new double[n];
            if (n <= 2)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("n too small in cyclic", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Choosing gamma = -b[0] makes bb[0] = 2*b[0], avoiding cancellation. b[0] must be
            // nonzero, because gamma is later a divisor.
            gamma = -b[0];
            bb[0] = b[0] - gamma;
            bb[n - 1] = b[n - 1] - alpha * beta / gamma;
            for (i = 1; i < n - 1; i++) bb[i] = b[i];
            objTridag.tridag(a, bb, c, r);
            // Solution is copied out before the second tridag call on the same object.
            for (ulong j = 0; j < n; j++) x[j] = objTridag.Solution[j];
            u[0] = gamma;
            u[n - 1] = alpha;
            for (i = 1; i < n - 1; i++) u[i] = 0.0;
            objTridag.tridag(a, bb, c, u);
            for (ulong j = 0; j < n; j++) z[j] = objTridag.Solution[j];
            // fact is v·x / (1 + v·z), the Sherman–Morrison correction factor.
            fact = (x[0] + beta * x[n - 1] / gamma) / (1.0 + z[0] + beta * z[n - 1] / gamma);
            for (i = 0; i < n; i++) x[i] -= fact * z[i];
        }
    }
}
