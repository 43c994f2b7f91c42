namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// A = Q R, Q having orthonormal columns obtained from the columns of A by Gram-Schmidt.
	/// </summary>
	public class FactorizationAeqQR
	{
		private Matrix Q;
		private Matrix a;

		public FactorizationAeqQR(Matrix A)
		{
			a = A;
			Q = new Matrix(A.SizeOfRow, A.SizeOfColumn);
		}

		/// <summary>
		/// Modified Gram-Schmidt: each column, in order, loses its components along the earlier
		/// orthonormal columns and is then normalized. The columns of A must be independent.
		/// </summary>
		public void Compute()
		{
			for(int j = 0; j < a.SizeOfColumn; j++)
			{
				Vector v = new Vector(a.SizeOfRow);
				for(int i = 0; i < a.SizeOfRow; i++) v[i] = a[i, j];
				for(int k = 0; k < j; k++)
				{
					double r = 0.0;
					for(int i = 0; i < a.SizeOfRow; i++) r += Q[i, k] * v[i];
					for(int i = 0; i < a.SizeOfRow; i++) v[i] -= r * Q[i, k];
				}
				double norm = v.Norm;
				for(int i = 0; i < a.SizeOfRow; i++) Q[i, j] = v[i] / norm;
			}
		}

		public Matrix Orthonormal
		{
			get
			{
				return Q;
			}
		}
	}
}
