namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Given an n-dimensional point p[0..n-1] and an n-dimensional direction vector xi[0..n-1],
	/// move and reset p to where the function func takes on a minimum along the direction xi from p,
	/// and replace xi by the actual vector displacement that p was moved. Returns the value of func at the returned location p.
	/// It uses an F1dim object to evaluate the function along the line.
	/// </summary>
    public class Linemethod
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

        public Linemethod(Function.ToLastType<double[], double> funcc)
        {
            func = funcc;
        }
        public double linmin()
        {
            n = p.Length;
            double ax, xx, bx;
            // F1dim holds the same p and xi arrays, not copies; p and xi must be set by the
            // derived class before linmin is called.
            F1dim f1dim = new F1dim(p, xi, func);
            ax = 0.0;
            xx = 1.0;
            Function.ToLastType<double, double> f1dimm = new Function.ToLastType<double,double>(f1dim.Evaluate);
            Brent brent = new Brent();
            // The starting bracket is 0 and 1 along xi, so the length of xi sets the scale of the
            // first search step.
            brent.bracket(ax, xx, f1dimm);
            bx = brent.minimize(f1dimm);
            for (int j = 0; j < n; j++)
            {
                // xi becomes the actual displacement, and p is moved in place, so the caller's
                // arrays change.
                xi[j] *= bx;
                p[j] += xi[j];
            }
            return brent.fmin;
        }
    }
}
