/*
 * Shows that the elimination matrix E21 and the permutation P23 act on rows when multiplied on the
 * left and on columns when multiplied on the right. Each 3×3 product is printed row by row, with
 * four spaces between entries and a blank line after each matrix.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter02.Section3
{
	public class ExampleA
	{
		private string result;
		public ExampleA()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] X = {{1,0,0},{-4,1,0},{0,0,1}};
			Matrix E21 = new Matrix(X);
			double[,] Y = {{1,0,0},{0,0,1},{0,1,0}};
			Matrix P23 = new Matrix(Y);
			double[,] Z = {{1,7,6},{4,0,1},{8,1,9}};
			Matrix A = new Matrix(Z);
			// On the left, E21 subtracts 4 times row 1 from row 2, so row 2 becomes (0, −28, −23)
			// and rows 1 and 3 stay the same.
			Matrix E21A = E21 * A;
			// On the right, E21 instead replaces column 1 with column 1 minus 4 times column 2,
			// giving (−27, 4, 4).
			Matrix AE21 = A * E21;
			result += E21A[0,0].ToString() + "    ";
			result += E21A[0,1].ToString() + "    ";
			result += E21A[0,2].ToString() + "\r\n";
			result += E21A[1,0].ToString() + "    ";
			result += E21A[1,1].ToString() + "    ";
			result += E21A[1,2].ToString() + "\r\n";
			result += E21A[2,0].ToString() + "    ";
			result += E21A[2,1].ToString() + "    ";
			result += E21A[2,2].ToString() + "\r\n\r\n";
			result += AE21[0,0].ToString() + "    ";
			result += AE21[0,1].ToString() + "    ";
			result += AE21[0,2].ToString() + "\r\n";
			result += AE21[1,0].ToString() + "    ";
			result += AE21[1,1].ToString() + "    ";
			result += AE21[1,2].ToString() + "\r\n";
			result += AE21[2,0].ToString() + "    ";
			result += AE21[2,1].ToString() + "    ";
			result += AE21[2,2].ToString() + "\r\n\r\n";
			// On the left, P23 swaps rows 2 and 3 of A.
			Matrix P23A = P23 * A;
			// On the right, P23 swaps columns 2 and 3 of A.
			Matrix AP23 = A * P23;
			result += P23A[0,0].ToString() + "    ";
			result += P23A[0,1].ToString() + "    ";
			result += P23A[0,2].ToString() + "\r\n";
			result += P23A[1,0].ToString() + "    ";
			result += P23A[1,1].ToString() + "    ";
			result += P23A[1,2].ToString() + "\r\n";
			result += P23A[2,0].ToString() + "    ";
			result += P23A[2,1].ToString() + "    ";
			result += P23A[2,2].ToString() + "\r\n\r\n";
			result += AP23[0,0].ToString() + "    ";
			result += AP23[0,1].ToString() + "    ";
			result += AP23[0,2].ToString() + "\r\n";
			result += AP23[1,0].ToString() + "    ";
			result += AP23[1,1].ToString() + "    ";
			result += AP23[1,2].ToString() + "\r\n";
			result += AP23[2,0].ToString() + "    ";
			result += AP23[2,1].ToString() + "    ";
			result += AP23[2,2].ToString() + "\r\n\r\n";
		}
	}
}
