/*
 * Copies the input matrix element by element into a private array, so later edits to the source
 * are not seen. Compute runs an SVD on that copy, writes its singular values onto the diagonal of
 * S, and writes the two factor matrices into U and V. The properties return those same objects, so
 * read them after Compute.
 */
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// FactorizationAeqUSVt 的摘要说明。
	/// </summary>
	public class FactorizationAeqUSVt
	{
		Matrix U;
		Matrix S;
		Matrix V;

		double[, ] a;
		public FactorizationAeqUSVt(Matrix A)
		{
			a = new double[A.SizeOfRow, A.SizeOfColumn];
			for (int j = 0; j < a.GetLength(0); j++)
			{
				for (int k = 0; k < a.GetLength(1); k++)
					a[j, k] = A[j, k];
			}
			U = new Matrix(A.SizeOfRow, A.SizeOfColumn);
			S = new Matrix(A.SizeOfColumn, A.SizeOfColumn);
			V = new Matrix(A.SizeOfColumn, A.SizeOfColumn);
		}

		public void Compute()
		{
			SVD temp = new SVD(a);
			for (int i = 0; i < a.GetLength(1); i++)
			{
				// Only the diagonal of S is written, one entry per column of the input.
				S[i, i] = temp.w[i];
			}
			
			for (int i = 0; i < a.GetLength(0); i++)
			{
				for (int j = 0; j < a.GetLength(1); j++)
				{
					U[i, j] = temp.u[i, j];
				}
			}
			for (int i = 0; i < a.GetLength(1); i++)
			{
				for (int j = 0; j < a.GetLength(1); j++)
				{
					V[j, i] = temp.v[j, i];
				}
			}
		}//We get here A = U * S * (V_transpose)

		public Matrix ColumnOrthogonal
		{
			get
			{
				return U;
			}
		}

		public Matrix Diagonal
		{
			get
			{
				return S;
			}
		}

		public Matrix Orthogonal
		{
			get
			{
				return V;
			}
		}
	}
}
