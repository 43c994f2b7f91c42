namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Summary description for NonlinearFunction.
	/// </summary>
	public class NonlinearFunction
	{
		double[] ans;
		Function.ToLastType<double[], double[]> func;

		/// <summary>
		/// constructor
		/// </summary>
		public NonlinearFunction(Function.ToLastType<double[], double[]> function)
		{
			func = function;
		}
		/// <summary>
		/// locate a root near initialPoint
		/// </summary>
		public void FindRoot(double[] initialPoint)
		{
			// Works on a copy, so initialPoint is left unchanged while newt moves ans in place.
			ans = new double[initialPoint.Length];
			for(int i = 0; i < initialPoint.Length; i ++)
				ans[i] = initialPoint[i];
			Newt f = new Newt();
			f.newt(ans, func);
		}
		/// <summary>
		/// ans[]
		/// </summary>
		public double[] Root
		{
			// Null until FindRoot runs. It holds the last iterate whether or not newt met a
			// tolerance.
			get { return ans; }
		}
	}
}
