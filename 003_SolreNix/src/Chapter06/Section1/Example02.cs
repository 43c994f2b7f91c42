/*
 * Diagonalizes the swap matrix [[0,1],[1,0]] and prints both eigenpairs through the complex
 * properties. The expected pairs are 1 with (1,1) and −1 with (1,−1), up to scale and order.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section1
{
	public class Example02
	{
		private string result;
		public Example02()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = new double[2,2];
			A[0,1] = 1;
			A[1,0] = 1;
			Matrix a = new Matrix(A);
			a.Diagonalize();
			result += a.EigenvalueComplex[0].ToString() + "\r\n";
			result += a.EigenvectorComplex[0].ToString() + "\r\n";
			result += a.EigenvalueComplex[1].ToString() + "\r\n";
			result += a.EigenvectorComplex[1].ToString() + "\r\n";
		}
	}
}
