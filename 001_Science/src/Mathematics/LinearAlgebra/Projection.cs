/*
 * Projects b orthogonally, onto the span of a subspace basis or onto the line through a vector.
 * OntoSubspace returns the projection p, and Error returns the residual e = b − p.
 */
namespace Science.Mathematics.LinearAlgebra
{
	public class Projection
	{
		Vector p;
		Vector e;
		public Projection(Subspace subspace,Vector b)
		{
			// The basis vectors become the columns of A, giving P = A (AᵀA)⁻¹ Aᵀ. Dependent basis
			// vectors make AᵀA singular.
			Matrix A = new Matrix(subspace.Basis[0].Size,subspace.Basis.Length);

			for(int j = 0; j < A.SizeOfColumn; j++)
				for(int i = 0; i < A.SizeOfRow; i++)
					A[i,j] = subspace.Basis[j][i];

			Matrix B = A.Transpose * A;
			Matrix C = new Matrix(B.SizeOfRow,B.SizeOfColumn);
			for(int i = 0; i < C.SizeOfRow; i++)
				for(int j = 0; j < C.SizeOfColumn; j++)
					C[i,j] = B[i,j];
			Matrix P = A * C.Inverse * A.Transpose;

			p = P * b;
			e = b - p;
		}
		public Projection(Vector a,Vector b)
		{
			// For a line, P = a aᵀ / (a·a). A zero vector makes b2 zero.
			double b2 = a * a;
			
			Matrix B = new Matrix(a.Size,a.Size);
			for(int i = 0; i < B.SizeOfRow; i++)
				for(int j = 0; j < B.SizeOfColumn; j++)
					B[i,j] = a[i] * a[j];

			Matrix P = B * (1.0 / b2);

			p = P * b;
			e = b - p;
		}
		public Vector OntoSubspace
		{
			get
			{
				return p;
			}
		}
		public Vector Error
		{
			get
			{
				return e;
			}
		}
	}
}
