using Science.Mathematics.LinearAlgebra;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Determinant of the matrix of partial derivatives of a map from R^n to R^n at a point.
	/// </summary>
	public class JacobianDeterminant
	{
		private Function.ToLastType<double[], double[]> func;
		private double[] at1;
		private double res;

		public JacobianDeterminant(Function.ToLastType<double[], double[]> f, double[] x)
		{
			func = f;
			at1 = x;
		}

		public void Compute()
		{
			MatrixOfPartialDerivatives m = new MatrixOfPartialDerivatives(func, at1);
			m.Compute();
			int n = at1.Length;
			SquareMatrix a = new SquareMatrix(n);
			for (int i = 0; i < n; i++)
				for (int j = 0; j < n; j++)
					a[i, j] = m.Result[i, j];
			res = a.Determinant;
		}

		public double Result
		{
			get { return res; }
		}
	}
}
