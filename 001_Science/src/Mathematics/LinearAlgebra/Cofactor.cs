namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Cofactor C_ij = (-1)^(i+j) det M_ij, M_ij being A without row i and column j.
	/// </summary>
	public class Cofactor
	{
		private Matrix A;
		private int row;
		private int column;

		public Cofactor(Matrix A, int row, int column)
		{
			this.A = A;
			this.row = row;
			this.column = column;
		}

		/// <summary>
		/// The signed determinant of the minor, i.e. the cofactor itself.
		/// </summary>
		public double Determinant
		{
			get
			{
				Matrix m = new Matrix(A.SizeOfRow - 1, A.SizeOfColumn - 1);
				for(int i = 0, k = 0; i < A.SizeOfRow; i++)
				{
					if(i == row) continue;
					for(int j = 0, l = 0; j < A.SizeOfColumn; j++)
					{
						if(j == column) continue;
						m[k, l++] = A[i, j];
					}
					k++;
				}
				return ((row + column) % 2 == 0 ? 1.0 : -1.0) * m.Determinant;
			}
		}
	}
}
