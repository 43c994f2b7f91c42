using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Summary description for NRfmin.
	/// </summary>
	class NRfmin
	{
		/// <summary>
		/// Function´s value at a point
		/// </summary>
		double[] fvec;
		/// <summary>
		/// the function´s value at a point
		/// </summary>
		public double[] Fvec
		{
			get{ return fvec; }
		}

		ToLastType<double[], double[]> jv;
		/// <summary>
		/// constructor
		/// </summary>
		public NRfmin(ToLastType<double[], double[]> fv)
		{
			jv = fv;
		}
		/// <summary>
		/// Returns 0.5*|F(x)|^2 and keeps F(x) in Fvec. For example, F = (3, 4) gives 12.5.
		/// </summary>
		public double Evaluate(double[] x)
		{
			int n = x.Length;
			double sum = 0.0;
			fvec = (double[])jv(x);

			//Calculation of function value at x.
			for (int i = 0; i < n; i++) sum += fvec[i] * fvec[i];
			return 0.5 * sum;
		}
	}
}
