/*
 * Diagonalizes the rotation [[0,1],[−1,0]], whose eigenvalues are not real, so the complex
 * properties are read. The expected pairs are i with (1,i) and −i with (1,−i), up to scale.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section1
{
	public class Example04
	{
		private string result;
		public Example04()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = new double[2,2];
			A[0,1] = 1;
			A[1,0] = -1;
			Matrix a = new Matrix(A);
			a.Diagonalize();
			result += a.EigenvalueComplex[0].ToString() + "\r\n";
			result += a.EigenvectorComplex[0].ToString() + "\r\n";
			result += a.EigenvalueComplex[1].ToString() + "\r\n";
			result += a.EigenvectorComplex[1].ToString() + "\r\n";
		}
	}
}
