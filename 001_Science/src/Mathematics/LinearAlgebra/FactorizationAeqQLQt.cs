using Science.Mathematics.PeldaRa.Eigensystems;
namespace Science.Mathematics.LinearAlgebra
{
    /// <summary>
    /// Eigen-decomposition A = Q L Q^T of a symmetric matrix: L is diagonal with the eigenvalues
    /// in decreasing order, Q orthogonal with the matching eigenvectors as columns.
    /// </summary>
    public class FactorizationAeqQLQt
    {
        private Matrix Q;
        private Matrix L;
        private double[,] a;

        public FactorizationAeqQLQt(Matrix A)
        {
            // A is copied, since the Householder reduction overwrites its argument.
            a = new double[A.SizeOfRow, A.SizeOfColumn];
            for (int i = 0; i < a.GetLength(0); i++)
            {
                for (int j = 0; j < a.GetLength(1); j++) a[i, j] = A[i, j];
            }

            Q = new Matrix(A.SizeOfRow, A.SizeOfColumn);
            L = new Matrix(A.SizeOfRow, A.SizeOfColumn);
        }

        /// <summary>
        /// Reduces A to tridiagonal form, diagonalizes it by QL iterations, and sorts the pairs.
        /// </summary>
        public void Compute()
        {
            int n = a.GetLength(0);
            double[] d = new double[n];
            double[] e = new double[n];
            new Tred2().tred2(a, n, d, e);
            new Tqli().tqli(d, e, n, a);
            new Eigsrt().eigsrt(d, a);
            for (int i = 0; i < n; i++)
            {
                L[i, i] = d[i];
                for (int j = 0; j < n; j++) Q[i, j] = a[i, j];
            }
        }

        public Matrix Eigenvalues
        {
            get
            {
                return L;
            }
        }

        public Matrix Eigenvectors
        {
            get
            {
                return Q;
            }
        }
    }
}
