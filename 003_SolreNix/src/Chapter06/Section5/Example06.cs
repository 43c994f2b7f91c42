/*
 * Tests the −1, 2, −1 tridiagonal matrix for positive definiteness and prints the result. Its
 * pivots 2, 3/2 and 4/3 are all positive.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section5
{
	public class Example06
	{
		private string result;
		public Example06()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = {{2,-1,0},{-1,2,-1},{0,-1,2}};
			PositiveDefiniteMatrix p = new PositiveDefiniteMatrix(A);
			result += p.Check().ToString() + "\r\n";
		}
	}
}
