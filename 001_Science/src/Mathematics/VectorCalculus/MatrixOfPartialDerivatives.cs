using System.Windows.Forms;
using static Science.Mathematics.Function;
using Science.Mathematics.LinearAlgebra;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Numerically computes the matrix of partial derivatives of the n mapping functions fi to xj where 1 &lt;=i &lt;=n and 1 &lt;= j &lt;= m. This i n x m matrix is also called the Jacobian.
	/// </summary>
	public class MatrixOfPartialDerivatives
	{
		ToLastType<double[],double[]> func;
		Matrix res;
		int k,m,n;
		ToLastType<double[],double> fv;
		double[] at1;

		/// <summary>
		/// A function that maps n coordinates x1,...,xn to m functions fi, i=1,...,m for all xj, j=1,...,n.
		/// </summary>
		/// <param name="x">The point at which the partial derivatives are to be computed.</param>
		public MatrixOfPartialDerivatives(ToLastType<double[],double[]> f,double[] x)
		{
			// f is invoked once at x only to learn the number of rows.
			m = f.Invoke(x).Length;
			n = x.Length;
			func = f;
			res = new Matrix(m,n);
			at1 = x;
		}

		/// <summary>
		/// A double array containing the point x1,...,xn in the n dimensional space at which the partial derivatives will be calculated.
		/// </summary>
		public double[] At
		{
			// m and n are not recomputed, so a new point must have the same length as the
			// original.
			set
			{
				at1 = value;
			}
		}

		public void Compute()
		{
			for(int i=0;i<m;i++)
			{
				// ff reads k, so each row differentiates component k. ff evaluates the whole
				// function each time and keeps one entry.
				k=i;
				fv = new ToLastType<double[],double>(ff);
				PartialDerivative pd = new PartialDerivative(fv,at1);
				for(int j=0;j<n;j++)
				{
					pd.WithRespectTo = j;
					pd.Compute();
					res[k,j] = pd.Result;
				}
			}
		}

		public Matrix Result
		{
			get
			{
				return res;
			}
		}

		private double ff(double[] xv)
		{
			return func.Invoke(xv)[k];
		}

	}

}
