namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Curl of a three dimensional vector field at a point:
	/// (dF3/dy - dF2/dz, dF1/dz - dF3/dx, dF2/dx - dF1/dy).
	/// </summary>
	public class Curl
	{
		private Function.ToLastType<double[], double[]> func;
		private double[] at1;
		private int cp;
		private double[] res = new double[3];

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="F">The vector field.</param>
		/// <param name="x">The point; it is read again on each Compute.</param>
		public Curl(Function.ToLastType<double[], double[]> F, double[] x)
		{
			func = F;
			at1 = x;
		}

		public void Compute()
		{
			res = new double[3];
			res[0] = D(2, 1) - D(1, 2);
			res[1] = D(0, 2) - D(2, 0);
			res[2] = D(1, 0) - D(0, 1);
		}

		// The partial derivative of component "component" with respect to variable "variable".
		private double D(int component, int variable)
		{
			cp = component;
			PartialDerivative pd = new PartialDerivative(new Function.ToLastType<double[], double>(comp), at1);
			pd.WithRespectTo = variable;
			pd.Compute();
			return pd.Result;
		}

		private double comp(double[] x)
		{
			return func(x)[cp];
		}

		public double[] Result
		{
			get { return res; }
		}
	}
}
