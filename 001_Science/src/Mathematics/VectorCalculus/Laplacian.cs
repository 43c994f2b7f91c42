namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Laplacian of a scalar function at a point: the sum of the second partial derivatives
	/// with respect to each variable.
	/// </summary>
	public class Laplacian
	{
		private Function.ToLastType<double[], double> func;
		private double[] at1;
		private double res;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="f">The function.</param>
		/// <param name="x">The point; it is read again on each Compute.</param>
		public Laplacian(Function.ToLastType<double[], double> f, double[] x)
		{
			func = f;
			at1 = x;
		}

		public void Compute()
		{
			res = 0;
			IteratedPartialDerivative ipd = new IteratedPartialDerivative(func, at1);
			for (int i = 0; i < at1.Length; i++)
			{
				ipd.WithRespectToFirst = i;
				ipd.WithRespectToSecond = i;
				ipd.Compute();
				res += ipd.Result;
			}
		}

		public double Result
		{
			get { return res; }
		}
	}
}
