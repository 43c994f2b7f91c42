using Science;

namespace Science.Mathematics.LinearAlgebra
{
    /// <summary>
    /// Class for square matrices.
    /// </summary>
    public class SquareMatrixComplex: MatrixComplex
    {
        /// <summary>
        /// Construtor for square matrix with dimension n. 
        /// </summary>
        /// <param name="dimension">Dimension of the matrix.</param>
        public SquareMatrixComplex(int dimension)
            : base(dimension, dimension)
        {
        }

        /// <summary>
        /// Constructor for square matrix with dimension nxn. 
        /// </summary>
        /// <param name="x">Matrix with dimension nxn.</param>
        public SquareMatrixComplex(Complex[,] x)
            : base(x)
        {
        }

    }
}
