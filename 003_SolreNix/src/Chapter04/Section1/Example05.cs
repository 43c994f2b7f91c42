/*
 * Prints bases and dimensions of the four fundamental subspaces of [[1,0,1,0],[0,1,0,1]], one
 * vector per line with a blank line between subspaces. Columns 3 and 4 repeat columns 1 and 2, so
 * rank 2 gives dimensions 2, 0, 2 and 2, and the nullspace is spanned by (1,0,−1,0) and
 * (0,1,0,−1).
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section1
{
	public class Example05
	{
		private string result;
		public Example05()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = {{1,0,1,0},{0,1,0,1}};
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
