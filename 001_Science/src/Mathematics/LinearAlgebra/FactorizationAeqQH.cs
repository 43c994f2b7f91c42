namespace Science.Mathematics.LinearAlgebra
{
    /// <summary class="Science">
    /// Computes matrices Q and H where H is a positive semidefinte matrix and Q is orthogonal. The matrix given may be singular.
    /// </summary>
    public class FactorizationAeqQH
	{
		Matrix Q;
		Matrix H;

		Matrix a;

		public FactorizationAeqQH(Matrix A)
		{
			this.a = A;
			Q = new Matrix(A.SizeOfRow, A.SizeOfColumn);
			H = new Matrix(A.SizeOfColumn, A.SizeOfColumn);
		}

		/// <summary>
		/// Builds the polar factors from the SVD: Q = U V^T and H = V D V^T, so that A = Q H.
		/// </summary>
		public void Compute()
		{
			FactorizationAeqUSVt fa = new FactorizationAeqUSVt(a);
			fa.Compute();
			Matrix M1 = fa.ColumnOrthogonal * fa.Orthogonal.Transpose;
			Matrix M2 = fa.Orthogonal * fa.Diagonal * fa.Orthogonal.Transpose;
			// Only as many entries as A has are copied. Q is therefore rows by columns and H is
			// columns by columns, whatever the size of the SVD products.
			int i=0;
			while (i<a.SizeOfRow)
			{
				int j=0;
				while (j<a.SizeOfColumn)
				{
					Q[i,j] = M1[i,j];
					j++;
				}
				i++;
			}

			i=0;
			while (i<a.SizeOfColumn)
			{
				int j=0;
				while (j<a.SizeOfColumn)
				{
					H[i,j] = M2[i,j];
					j++;
				}
				i++;
			}
		}

		public Matrix Orthogonal
		{
			get
			{
				return Q;
			}
		}

		public Matrix PositiveSemidefinite
		{
			get
			{
				return H;
			}
		}
	}
}
