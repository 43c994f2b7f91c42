/*
 * Diagonalizes the singular symmetric matrix [[1,2],[2,4]] and prints both eigenpairs. The
 * expected pairs are 0 with (2,−1) and 5 with (1,2), up to scale and order.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section1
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
			double[,] A = {{1,2},{2,4}};
			SymmetricMatrix s = new SymmetricMatrix(A);
			s.Diagonalize();
			result += s.Eigenvalue[0].ToString() + "\r\n";
			result += s.Eigenvector[0].ToString() + "\r\n";
			result += s.Eigenvalue[1].ToString() + "\r\n";
			result += s.Eigenvector[1].ToString() + "\r\n";
		}
	}
}
