/*
 * Prints a basis and the dimension for the column space, left nullspace, row space and nullspace
 * of a sparse 3×5 matrix, one vector per line.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section1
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
			// new double[3,5] starts with every entry zero, so only 3 and 5 are nonzero and the
			// rank is 2. The dimensions should be 2, 1, 2 and 3, with the left nullspace along the
			// third axis of R³.
			double[,] A = new double[3,5];
			A[0,0] = 3;
			A[1,1] = 5;
			Matrix a = new Matrix(A);
			ColumnSpace c = new ColumnSpace(a);
			Vector v;
			for (int k=0; k<c.Basis.Length; k++)
			{
				v = c.Basis[k];
				result += v.ToString() + "\r\n";
			}
			result += c.Dimension.ToString() + "\r\n\r\n";
			LeftNullspace left = new LeftNullspace(a);
			for (int k=0; k<left.Basis.Length; k++)
			{
				v = left.Basis[k];
				result += v.ToString() + "\r\n";
			}
			result += left.Dimension.ToString() + "\r\n\r\n";
			RowSpace r = new RowSpace(a);
			for (int k=0; k<r.Basis.Length; k++)
			{
				v = r.Basis[k];
				result += v.ToString() + "\r\n";
			}
			result += r.Dimension.ToString() + "\r\n\r\n";
			Nullspace s = new Nullspace(a);
			for (int k=0; k<s.Basis.Length; k++)
			{
				v = s.Basis[k];
				result += v.ToString() + "\r\n";
			}
			result += s.Dimension.ToString() + "\r\n";
		}
	}
}
