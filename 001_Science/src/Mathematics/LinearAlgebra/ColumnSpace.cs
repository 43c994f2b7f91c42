namespace Science.Mathematics.LinearAlgebra
{
    /// <summary>
    /// This class is for column space of a matrix.
    /// </summary>
    public class ColumnSpace : VectorSpace
    {
        private Matrix AA;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="A">Matrix system.</param>
        public ColumnSpace(Matrix A)
        {
            AA = A;

            Nullspace nullspace = new Nullspace(A);

            this.Dimension = A.Rank;

            // The array is sized by A.Rank, so the number of pivot columns reported by the null
            // space must not exceed it.
            Vector[] v = new Vector[this.Dimension];

            int ii = 0;
            for (int i = 0; i < A.SizeOfColumn; i++)
            {
                // Only pivot columns of A are kept, in their original column order, so each basis
                // vector is an actual column of A.
                if (nullspace.PivotColumnQ[i])
                {
                    v[ii] = new Vector(A.SizeOfRow);
                    for (int j = 0; j < A.SizeOfRow; j++) v[ii][j] = A[j, i];
                    ii++;
                }
            }

            this.Basis = v;
        }

        /// <summary>
        /// This method gives a linear combination of columns of a system.
        /// </summary>
        /// <param name="x">Coefficients of combination.</param>
        /// <returns></returns>
        public Vector LinearCombination(double[] x)
        {
            Vector X = new Vector(x);

            // x needs one coefficient per column of A; the result has one entry per row.
            Vector y = AA * X;

            return y;
        }
    }
}
