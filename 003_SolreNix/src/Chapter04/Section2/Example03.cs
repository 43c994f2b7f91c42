/*
 * Projects b=(6,0,0) onto the span of the columns (1,1,1) and (0,1,2). The normal equations give
 * coefficients 5 and −3, so p=(5,2,−1) and b−p=(1,−2,1).
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section2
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
			double[,] A = {{1,0},{1,1},{1,2}};
			Matrix a = new Matrix(A);
			Vector b = new Vector(3);
			b[0] = 6;
			b[1] = 0;
			b[2] = 0;
			Subspace s = new Subspace(a);
			Projection p = new Projection(s,b);
			result += p.OntoSubspace.ToString() + "\r\n";
			result += p.Error.ToString() + "\r\n";
		}
	}
}
