using Science;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.LinearAlgebra
{
    /// <summary>
    /// Class for square matrices.
    /// </summary>
    public class SquareMatrix: Matrix
    {
        /// <summary>
        /// Construtor for square matrix with dimension n. 
        /// </summary>
        /// <param name="dimension">Dimension of the matrix.</param>
        public SquareMatrix(int dimension)
            : base(dimension, dimension)
        {
        }

        /// <summary>
        /// Constructor for square matrix with dimension nxn. 
        /// </summary>
        /// <param name="x">Matrix with dimension nxn.</param>
        public SquareMatrix(double[,] x)
            : base(x)
        {
        }

        /// <summary>
        /// Gets the determinant of the square matrix.
        /// </summary>
        public double Determinant
        {
            get
            {
                // Each read builds a new LUdcmp from el and discards it, so the result tracks
                // later changes to the matrix but repeats the whole decomposition every time.
                LUdcmp a = new LUdcmp(el);
                return a.det();
            }
        }
    }
}
