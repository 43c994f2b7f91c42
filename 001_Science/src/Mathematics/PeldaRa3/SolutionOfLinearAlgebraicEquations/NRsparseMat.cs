namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Sparse matrix in compressed column storage: the entries of column j are val[k], in rows
	/// row_ind[k], for k from col_ptr[j] to col_ptr[j+1]-1.
	/// </summary>
	public class NRsparseMat
	{
		public int nrows, ncols;
		public int[] col_ptr;
		public int[] row_ind;
		public double[] val;

		public NRsparseMat(int m, int n, int nnvals)
		{
			nrows=m;
			ncols=n;
			col_ptr = new int[n+1];
			row_ind = new int[nnvals];
			val = new double[nnvals];
		}

		/// <summary>
		/// Returns A·x.
		/// </summary>
		public double[] ax(double[] x)
		{
			double[] y = new double[nrows];
			for (int j=0; j<ncols; j++)
				for (int i=col_ptr[j]; i<col_ptr[j+1]; i++)
					y[row_ind[i]] += val[i]*x[j];
			return y;
		}

		/// <summary>
		/// Returns A^T·x.
		/// </summary>
		public double[] atx(double[] x)
		{
			double[] y = new double[ncols];
			for (int i=0; i<ncols; i++)
				for (int j=col_ptr[i]; j<col_ptr[i+1]; j++)
					y[i] += val[j]*x[row_ind[j]];
			return y;
		}
	}
}
