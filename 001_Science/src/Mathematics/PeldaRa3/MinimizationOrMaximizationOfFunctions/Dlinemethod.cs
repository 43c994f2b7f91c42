namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Given an n-dimensional point p[0..n-1] and an n-dimensional direction vector xi[0..n-1],
	/// move and reset p to where the function func takes on a minimum along the direction xi from p,
	/// and replace xi by the actual vector displacement that p was moved. Returns the value of func at the returned location p.
	/// It uses a Df1dim object to evaluate the function along the line.
	/// </summary>
    public class Dlinemethod
    {
        /// <summary>
        /// n-dimensional point
        /// </summary>
        protected double[] p;
        /// <summary>
        /// n-dimensional direction vector
        /// </summary>
        protected double[] xi;
        /// <summary>
        /// Function to be minimized.
        /// </summary>
        protected Function.ToLastType<double[], double> func;
        private int n;

        public Dlinemethod(Function.ToLastType<double[], double> funcc)
        {
            func = funcc;
        }
        public double linmin()
        {
            n = p.Length;
            double ax, xx, bx;
            // Only values along the line are passed to Dbrent; Dbrent estimates the derivatives
            // itself.
            Df1dim df1dim = new Df1dim(p, xi, func);
            ax = 0.0;
            xx = 1.0;
            Function.ToLastType<double, double> df1dimm = new Function.ToLastType<double, double>(df1dim.Evaluate);
            Dbrent dbrent = new Dbrent();
            dbrent.bracket(ax, xx, df1dimm);
            bx = dbrent.minimize(df1dimm);
            for (int j = 0; j < n; j++)
            {
                // As in Linemethod, p is moved in place and xi is replaced by the step actually
                // taken.
                xi[j] *= bx;
                p[j] += xi[j];
            }
            return dbrent.fmin;
        }
    }
}
