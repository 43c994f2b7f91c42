using MatrixSquare = Science.Mathematics.LinearAlgebra.SquareMatrix;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
    /// "ImplicitFunctionTheorem" class - represents the implicit function theorem.
	/// </summary>
	public class ImplicitFunctionTheorem
	{
		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
        private double[] x0;
        private double[] z0;
        private Function.ToLastType<double[], double[], double[]> F;
        private double det;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImplicitFunctionTheorem"/> class.
		///               F: R^(n+m) --> R^n,
		/// Represents the function:     F(x,z) = 0
		///             for x in R^n and z in R^m.
		/// </summary>
		/// <param name="function">The function F: R^(n+m) --> R^n.</param>
		/// <param name="x0">x0 in R^n.</param>
        /// <param name="z0">z0 in R^m.</param>
        public ImplicitFunctionTheorem(Function.ToLastType<double[], double[], double[]> function, double[] x0, double[] z0)
        {
            this.x0 = x0;
            this.z0 = z0;
            F = function;
        }

        /// <summary>
        /// The row index that ff reads. It is shared state, so FindDeterminant must set it before
        /// each gradient.
        /// </summary>
        private int i = 0;

		/// <summary>
		/// Finds the determinant. The main output of this class.
		/// </summary>
        public void FindDeterminant()
        {
            Function.ToLastType<double[], double> ff;
            Gradient fg;

            // Square matrix of dF/dz at (x0, z0). Row i is the gradient of component i of F with
            // respect to z. It assumes F has as many components as z0.
            MatrixSquare mpz = new MatrixSquare(z0.Length);
            
            for (int i = 0; i < z0.Length; i++)
            {
                this.i = i;
                ff = new Function.ToLastType<double[], double>(this.ff);
                fg = new Gradient(ff, z0);
                fg.Compute();   
                for (int j = 0; j < z0.Length; j++)
                {
                    mpz[i, j] = fg.Result[j];
                }
            }
            // A nonzero determinant is the condition under which the theorem gives z as a function
            // of x near x0.
            det = mpz.Determinant;
        }

        /// <summary>
        /// Holds x fixed at x0 and returns component i, so its gradient is taken only with respect
        /// to z.
        /// </summary>
        private double ff(double[] xx)
        {
            return F(x0, xx)[i];
        }   
	
		/// <summary>
		/// Gets the determinant.
		/// </summary>
		/// <value>The determinant.</value>
        public double Determinant
        {
            get
            {
                return det;
            }
        }
	}
} // End of namespace Science.Mathematics.VectorCalculus
