/*
 * Prints a basis and the dimension for each of the four fundamental subspaces of
 * [[1,3,4],[5,2,7]], one vector per line with a blank line between subspaces. The two rows are
 * independent, so rank 2 gives dimensions 2, 0, 2 and 1, and the nullspace is the multiples of
 * (1,1,−1).
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section1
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
			double[,] A = {{1,3,4},{5,2,7}};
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
