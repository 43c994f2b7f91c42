namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// "PartialDerivative" class - the partial derivative of f with respect to one variable at a
	/// point, by Ridders' method.
	/// </summary>
	public class PartialDerivative
	{
		private Function.ToLastType<double[], double> f;
		private double[] at;
		private double[] x;
		private int k = 0;
		private double result;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="function">The function f.</param>
		/// <param name="at">The point; it is read again on each Compute.</param>
		public PartialDerivative(Function.ToLastType<double[], double> function, double[] at)
		{
			f = function;
			this.at = at;
		}

		/// <summary>
		/// Sets the index of the variable.
		/// </summary>
		public int WithRespectTo
		{
			set { k = value; }
		}

		/// <summary>
		/// Computes the partial derivative.
		/// </summary>
		public void Compute()
		{
			x = new double[at.Length];
			for (int i = 0; i < at.Length; i++) x[i] = at[i];
			RiddersMethod rm = new RiddersMethod();
			result = rm.Find(new Function.ToLastType<double, double>(g), at[k], 0.001);
		}

		private double g(double t)
		{
			x[k] = t;
			return f(x);
		}

		/// <summary>
		/// The partial derivative.
		/// </summary>
		public double Result
		{
			get { return result; }
		}
	}
} // End of namespace Science.Mathematics.VectorCalculus
