namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Subspace spanned by the given vectors, or by the columns of a matrix.
	/// </summary>
	public class Subspace : VectorSpace
	{
		public Subspace(Vector[] basis)
			: base(basis)
		{
		}

		public Subspace(Matrix A)
			: base(Columns(A))
		{
		}

		private static Vector[] Columns(Matrix A)
		{
			Vector[] v = new Vector[A.SizeOfColumn];
			for(int j = 0; j < A.SizeOfColumn; j++)
			{
				v[j] = new Vector(A.SizeOfRow);
				for(int i = 0; i < A.SizeOfRow; i++)
					v[j][i] = A[i, j];
			}
			return v;
		}
	}
}
