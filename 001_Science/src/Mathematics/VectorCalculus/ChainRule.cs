using Science.Mathematics.LinearAlgebra;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
    /// "ChainRule" class - shows chain rule.
	/// </summary>
	public class ChainRule
	{
		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
        private Function.ToLastType<double[], double[]> f;
        private Function.ToLastType<double[], double[]> g;
        private double[] x0;
        private Matrix res;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChainRule"/> class.
		/// </summary>
		/// <param name="functionRmToRp">The function from R^m to R^p.</param>
		/// <param name="functionRnToRm">The function from R^n to R^m.</param>
		/// <param name="at">The value of the function <c>functionRnToRm</c> at.</param>
        public ChainRule(Function.ToLastType<double[], double[]> functionRmToRp, Function.ToLastType<double[], double[]> functionRnToRm, double[] at)
        {
            f = functionRmToRp;
            g = functionRnToRm;
            x0 = at;
        }

		/// <summary>
		/// Gets or sets this chain rule is evaluated at what value.
		/// </summary>
		/// <value>The value of a chain rule evaluated at.</value>
        public double[] At
        {
            get
            {
                return x0;
            }
            set
            {
                x0 = value;
            }
        }

		/// <summary>
		/// Computes chain rule.
		/// </summary>
        public void Compute()
        {
            MatrixOfPartialDerivatives dg;
            MatrixOfPartialDerivatives df;

            // Jacobian of g at x0 (m by n).
            dg = new MatrixOfPartialDerivatives(g, x0);
            dg.Compute();

            // f must be differentiated at g(x0), not at x0.
            double[] fAtX0 = g(x0);

            df = new MatrixOfPartialDerivatives(f, fAtX0);
            df.Compute();
            // D(f o g)(x0) = Df(g(x0)) times Dg(x0), a p by n matrix. The order of the factors
            // matters.
            res = df.Result*dg.Result;
        }
	
		/// <summary>
		/// Gets the result.
		/// </summary>
		/// <value>The result.</value>
        public Matrix Result
        {
            get
            {
                return res;
            }
        }
	}
} // End of namespace Science.Mathematics.VectorCalculus
