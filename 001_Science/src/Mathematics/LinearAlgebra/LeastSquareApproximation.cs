/*
 * Solves A x ≈ b by least squares. The constructor forms the normal equations (AᵀA)x = Aᵀb once
 * and solves them, and Solution returns the result.
 */
namespace Science.Mathematics.LinearAlgebra
{
	using System.Windows.Forms;

	public class LeastSquareApproximation
	{
		private	double[]	s;

		public LeastSquareApproximation(Matrix A,Vector b)
		{
			Matrix			tA	=	A.Transpose*A;
			Vector			rhs	=	A.Transpose*b;
			LinearEquation	x	=	new LinearEquation(tA,rhs);
			x.Solve();
			s	=	x.Solution;
		}

		public double[]	Solution
		{
			get {return s;}
		}
	}
}
