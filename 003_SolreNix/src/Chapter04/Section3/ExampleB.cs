/*
 * Fits c + d·t + e·t² to b at t = −2…2 by least squares, printing each solution component and then
 * the exact values for comparison.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section3
{
	public class ExampleB
	{
		private string result;
		public ExampleB()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			double[,] A = {{1,-2,4},{1,-1,1},{1,0,0},{1,1,1},{1,2,4}};
			Matrix a = new Matrix(A);
			Vector b = new Vector(5);
			b[0] = 0;
			b[1] = 0;
			b[2] = 1;
			b[3] = 0;
			b[4] = 0;
			LeastSquareApproximation lsa = new LeastSquareApproximation(a, b);
			foreach (double x in lsa.Solution)
			{
				result += x.ToString() + "\r\n";
			}
			// The normal equations 5c+10e=1, 10d=0 and 10c+34e=0 give these reference values.
			result += (17/35.0).ToString() + "\r\n";
			result += (0.0).ToString() + "\r\n";
			result += (-1/7.0).ToString() + "\r\n";
		}
	}
}
