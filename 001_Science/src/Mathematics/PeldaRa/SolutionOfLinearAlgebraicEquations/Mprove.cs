using System.Linq;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Mprove
    {

        public Mprove() { }
        /// <summary>
        /// Does one step of iterative refinement of x for a·x = b. It needs the original a plus its
        /// LU factors alud and indx, and x is updated in place.
        /// </summary>
        public void mprove(double[,] a, double[,] alud, int[] indx, double[] b, double[] x)

        {
            int n = a.GetLength(0);
            Lubksb lubksb = new Lubksb();

            int j, i;
            double sdp;
            double[] r = new double[n];

            for (i = 0; i < n; i++)//Calculate the right-hand side, accumulating the residual  in double precision.
            {
                sdp = -b[i];
                for (j = 0; j < n; j++)
                    sdp += a[i, j] * x[j];
                r[i] = sdp;
            }
            // The residual r = a·x - b is solved for the error term δx, which overwrites r.
            lubksb.lubksb(alud, indx, r);//Solve for the error term.

            for (i = 0; i < n; i++)//And subtract it from the old solution.
                x[i] -= r[i];
        }

    }
}
