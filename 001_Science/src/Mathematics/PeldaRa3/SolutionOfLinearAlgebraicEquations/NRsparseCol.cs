/*
 * Holds one sparse column as the parallel arrays row_ind and val, both nvals long, for a column
 * nrows long.
 */
namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
	public class	NRsparseCol
	{
		public int nrows, nvals;
		public int[] row_ind;
		public double[] val;
		
		
		public NRsparseCol(int m, int nnvals)
		{
			nrows=m;
			nvals=nnvals;
			row_ind = new int[nnvals];
			val = new double[nnvals];
		}
		
		public NRsparseCol()
		{
		}
		
		/// <summary>
		/// Replaces both arrays with new zeroed ones and drops the earlier entries.
		/// </summary>
		public void resize(int m, int nnvals)
		{
			nrows=m;
			nvals=nnvals;
			row_ind = new int[nnvals];
			val = new double[nnvals];
		}
	}
}
