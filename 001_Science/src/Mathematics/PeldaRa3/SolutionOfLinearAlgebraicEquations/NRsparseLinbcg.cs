namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
	public class NRsparseLinbcg:Linbcg {
		NRsparseMat mat;
		// Size of linear system, also the length of the output vector.
		int n;
		
		public NRsparseLinbcg(NRsparseMat matrix)
		{
			mat = matrix;
			n = mat.nrows;
		}
		
		/// <summary>
		/// Calculates product of vector x with NRsparseMat.
		/// </summary>
		/// <param name="x">input vector</param>
		/// <param name="r">output vector</param>
		/// <param name="itrnsp">whether to transpose, nonzero for A^T * x , 0 for A*x</param>
		public override void atimes(double[] x, double[] r, int itrnsp)
		{
			double[] result;
			if (itrnsp != 0)
			{
				result = mat.atx(x);
				// Only result.Length entries of r are written.
				for (int i = 0; i < result.Length; i++)
				r[i] = result[i];
			}
			else
			{
				result = mat.ax(x);
				for (int i = 0; i < result.Length; i++)
				r[i] = result[i];
			}
		}
		
		/// <summary>
		/// This solves the equation Mx = b, where M is the preconditioner.
		/// </summary>
		/// <param name="b">A Vector of doubles</param>
		/// <param name="x">A Vector of doubles</param>
		/// <param name="itrnsp">not used</param>
		public override void asolve(double[] b, double[] x, int itrnsp)
		{
			// The preconditioner is the diagonal of the matrix.
			for (int j = 0; j < n; j++)
			{
				// The entries of column j occupy col_ptr[j] to col_ptr[j+1] - 1, so col_ptr needs
				// n + 1 entries.
				int k = mat.col_ptr[j];
				double temp = 0.0;
				while (k < mat.col_ptr[j+1])
				{
					if (mat.row_ind[k] == j)
					{
						temp = mat.val[k];
						break;
					}
					k++;
				}
				// A missing or zero diagonal leaves b[j] unscaled.
				x[j] = (temp != 0) ? b[j] / temp : b[j];
			}
		}
	}
}
