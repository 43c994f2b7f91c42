using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Qrupdt//статья страница 516
    {
        public Qrupdt() { }

        /// <summary>
        /// Updates Q and R in place for R + u vᵀ. Both r and qt are modified through rotate, and u
        /// is overwritten.
        /// </summary>
        public void qrupdt(double[,] r, double[,] qt, int n, double[] u, double[] v)
        {
            //given the QR decomposition of some N x n matrix, this routine updates QR by
            //adding an additional row, i.e., makes the replacement QR -> Qprime.Rprime,
            //where Rprime is n x n upper triangular and Qprime is N x N  orthogonal. The
            //matrices r and qt have physical dimensions n x n and N x N , respectively. The
            //vector u has length N, and the vector v has length n. The first nxn submatrix
            //of the N x N  matrix R contains the matrix R prime. The routine also needs the
            //following N x N, rotate
            Rotate rotate = new Rotate();


            int i, j, k;

            // Finds the last nonzero entry of u. If every entry is zero, i is clamped to 0 so that
            // no rotations run.
            for (i = n - 1; i >= 0; i--)
            {
                if (u[i] != 0.0)
                    break;
            }
            if (i < 0) i = 0;
            // Rotations from the bottom up fold u into u[0] while keeping its norm. The hypot is
            // computed by dividing by the larger component to avoid overflow.
            for (k = i - 1; k >= 0; k--)
            {
                rotate.rotate(r, qt, n, k, u[k], -u[k + 1]);
                if (u[k] == 0.0) u[k] = Math.Abs(u[k + 1]);
                else if (Math.Abs(u[k]) > Math.Abs(u[k + 1]))
                    u[k] = Math.Abs(u[k]) * Math.Sqrt(1.0 + (u[k + 1] / u[k]) * (u[k + 1] / u[k]));
                else u[k] = Math.Abs(u[k + 1]) * Math.Sqrt(1.0 + (u[k] / u[k + 1]) * (u[k] / u[k + 1]));
            }
            // After the fold, u is a multiple of e0, so only row 0 of R changes.
            for (j = 0; j < n; j++)
                r[0, j] += u[0] * v[j];
            // This turns the upper Hessenberg R back into upper triangular by zeroing the
            // subdiagonal.
            for (k = 0; k < i; k++)
                rotate.rotate(r, qt, n, k, r[k, k], -r[k + 1, k]);
        }
    }
}
