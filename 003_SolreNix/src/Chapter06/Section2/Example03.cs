/*
 * Diagonalizes the triangular matrix [[1,1],[0,2]]. Its eigenvalues are the diagonal entries 1 and
 * 2, with eigenvectors along (1,0) and (1,1).
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section2
{
	public class Example03
	{
		private string result;
		public Example03()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = {{1,1},{0,2}};
			Matrix a = new Matrix(A);
			a.Diagonalize();
			result += a.EigenvalueComplex[0].ToString() + "\r\n";
			result += a.EigenvectorComplex[0].ToString() + "\r\n";
			result += a.EigenvalueComplex[1].ToString() + "\r\n";
			result += a.EigenvectorComplex[1].ToString() + "\r\n";
		}
	}
}
