namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    /// <summary>
    /// This function is used by linmin to evaluate the function along a certain direction.
    /// </summary>
    public class F1dim
    {
        private double[] p;
        private double[] xi;
        private int n;
        Function.ToLastType<double[], double> func;
        private double[] xt;

        public F1dim(double[] pp, double[] xii, Function.ToLastType<double[], double> funcc)
        {
            p = pp;
            xi = xii;
            n = pp.Length;
            func = funcc;
            xt = new double[n];
        }

        /// <summary>
        /// Evaluates function along a certain direction.
        /// </summary>
        public double Evaluate(double x) 
	{
		// xt is reused on every call, so func must not keep a reference to it between calls.
		for (int j=0;j<n;j++) xt[j] = p[j]+x*xi[j];
		return func.Invoke(xt);
	}
    }
}
