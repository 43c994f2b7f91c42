namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    #region Quad3d Class Definition
    /// <summary>
    /// A driver to integrate a function of x, y and z over a three-dimensional region whose boundaries are given as
    /// functions.  Returns the approximation to the integral.  Integration is done via nested Gaussian quadratures, one
    /// for each dimension, which multiplies the number of function evaluations; so beware of expensive integrands.
    /// </summary>
    public class Quad3d
    {
        private Function.ToLastType<double, double, double, double> func;
        private Function.ToLastType<double, double, double> z1;
        private Function.ToLastType<double, double, double> z2;
        private Function.ToLastType<double, double> y1;
        private Function.ToLastType<double, double> y2;
        /// <summary>
        /// xsav and ysav pass the outer loop variables to the inner integrands, so the object must
        /// not run nested or concurrent calls.
        /// </summary>
        private double xsav;
        private double ysav;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:quad3d"/> class.
        /// </summary>
        /// <param name="fp">The function of x,y,z to integrate.</param>
        /// <param name="z1p">Function of X,Y represent the limits of z.</param>
        /// <param name="z2p">Function of X,Y represent the limits of z.</param>
        /// <param name="y1p">Function of X represent the limits of y.</param>
        /// <param name="y2p">Function of X represent the limits of y.</param>
        public Quad3d(Function.ToLastType<double, double, double, double> fp, Function.ToLastType<double, double, double> z1p, Function.ToLastType<double, double, double> z2p, Function.ToLastType<double, double> y1p, Function.ToLastType<double, double> y2p)
        {
            func = fp;
            z1 = z1p;
            z2 = z2p;
            y1 = y1p;
            y2 = y2p;
        }
        /// <summary>
        /// quad3d returns as s the approximation to the integral
        /// </summary>
        /// <param name="x1">The lower limit of x.</param>
        /// <param name="x2">The upper limit of x.</param>
        /// <returns>The approximation to the integral.</returns>
        public double quad3d(double x1, double x2)
        {
            Qgaus obj = new Qgaus();
            Function.ToLastType<double, double> func = new Function.ToLastType
                <double, double>(h);
            // This integrates h over x; each evaluation of h runs a full quadrature over y, which
            // gives N³ calls of func in total.
            return obj.qgaus(func, x1, x2);
        }
        /// <summary>
        /// This function is the ‘integrate the y using gaussian quadrature routine’ at the core of
        /// the recursion.  Its x-value is provided. Using qgaus h will call recursive function g which in turn calls
        /// recursive function f to integrate z.
        /// </summary>
        /// <param name="x">The x-value.</param>
        /// <returns>The integral over y and z at x.</returns>
        double h(double x)
        {
            Qgaus obj = new Qgaus();
            Function.ToLastType<double, double> func = new Function.ToLastType
                <double, double>(g);
            // xsav must be set before g is called, because the y limits and g both read it.
            xsav = x;
            return obj.qgaus(func,y1(x),y2(x));
        }
        /// <summary>
        /// This function is the ‘integrate the z using gaussian quadrature routine’ at the core of
        /// the recursion.  Its y-value is provided.
        /// </summary>
        /// <param name="y">The y-value.</param>
        /// <returns>The integral over z at the saved x and y.</returns>
        double g(double y)
        {
            Qgaus obj = new Qgaus();
            Function.ToLastType<double, double> func = new Function.ToLastType
                <double, double>(f);
            // ysav is set here for f. The z limits take xsav and y directly.
            ysav = y;
            return obj.qgaus(func,z1(xsav,y),z2(xsav,y));
        }
        /// <summary>
        /// Evaluates the integrand at the saved x and y.  Its z-value is provided.
        /// </summary>
        /// <param name="z">The z-value.</param>
        /// <returns>The function value.</returns>
        double f(double z)
        {
            return func(xsav,ysav,z);
        }
    }
    #endregion
}
