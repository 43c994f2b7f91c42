using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
namespace Science.Mathematics.LinearAlgebra
{
    /// <summary>
    /// This class performs Cholesky decomposition.
    /// </summary>
    public class FactorizationAeqCCt
    {
        /// <summary>
        /// C only holds the factor after Compute has run; until then LowerTriangular returns the
        /// matrix as constructed.
        /// </summary>
        private Matrix C;
        private double[,] a;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="A"></param>
        public FactorizationAeqCCt(Matrix A)
        {
            // The input is copied element by element, so later changes to A do not alter the
            // factorization.
            a = new double[A.SizeOfRow, A.SizeOfColumn];
            for (int i = 0; i < a.GetLength(0); i++)
            {
                for (int j = 0; j < a.GetLength(1); j++) a[i, j] = A[i, j];
            }

            C = new Matrix(A.SizeOfRow, A.SizeOfColumn);
        }

        /// <summary>
        /// This method performs Cholesky decomposition.
        /// </summary>
        public void Compute()
        {
            // A must be square for the decomposition A = C*transpose(C).
            Cholesky cholesky = new Cholesky(a);
            for (int i = 0; i < a.GetLength(0); i++)
            {
                for (int j = 0; j < a.GetLength(1); j++)
                {
                    C[i, j] = cholesky.LowerTriangularMatrix[i, j];
                }
            }
        }

        /// <summary>
        /// <para>This method returns a lower triangular matrix C of the decomposition A = C*transpose(C).</para>
        /// </summary>
        public Matrix LowerTriangular
        {
            get
            {
                return C;
            }
        }
    }
}
