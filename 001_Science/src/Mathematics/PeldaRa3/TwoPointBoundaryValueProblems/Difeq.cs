namespace Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems
{
	/// <summary>
	/// The finite-difference equations a problem hands to Solvde. smatrix fills s with the
	/// equations at mesh point k: the first boundary when k == k1, the second when k == k2,
	/// the interior ones otherwise. Rows is1..isf and columns jsf.. of s are written; y holds the
	/// current solution and indexv the column ordering of the variables.
	/// </summary>
	public abstract class Difeq
	{
		public abstract void smatrix(int k, int k1, int k2, int jsf, int is1, int isf, int[] indexv, double[,] s, double[,] y);
	}
}
