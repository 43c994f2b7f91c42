/*
 * Prints a basis and the dimension for the column space, left nullspace, row space and nullspace
 * of the 1×3 matrix [1 2 3], one vector per line with a blank line between subspaces. With rank 1
 * the dimensions should read 1, 0, 1 and 2, so the left-nullspace loop may print no vectors.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section6
{
	public class Example01
	{
		private string result;
		public Example01()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = {{1,2,3}};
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
