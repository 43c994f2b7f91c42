namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    using Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation;
    using Trapzd = Science.Mathematics.VectorCalculus.Trapzd;
    using System;
    using System.Windows.Forms;
    #region Qromb Class Definition
    /// <summary>
    /// Returns as ss the integral of the function func from a to b. Integration is performed by Romberg's method.
    /// </summary>
    public class Qromb
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:qromb"/> class.
        /// </summary>
        public Qromb()
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Default eps is 1e-10.
        /// </summary>
        /// <param name="func">The function to integrate.</param>
        /// <param name="a">The lower limit.</param>
        /// <param name="b">The upper limit.</param>
        public double qromb(Function.ToLastType<double, double> func, double a, double b)
        {
            return qromb(func, a, b, 1e-10);
        }
        /// <summary>
        /// Returns as ss the integral of the function func from a to b. Integration is performed by Romberg's method.
        /// </summary>
        /// <param name="func">The function to integrate.</param>
        /// <param name="a">The lower limit.</param>
        /// <param name="b">The upper limit.</param>
        /// <param name="eps">The fractional accuracy.</param>
        public double qromb(Function.ToLastType<double, double> func, double a, double b, double eps)
        {
            int JMAX = 20, JMAXP = JMAX + 1, K = 5;
            double[] h = new double[JMAX];
            double[] s = new double[JMAXP];
            // Poly_interp holds references to s and h, so later writes to both arrays feed the
            // extrapolation.
            Poly_interp obj = new Poly_interp(s, h, K);
            int j;
            double ss;
            s[0] = 1.0;
            Trapzd newobj = new Trapzd(func,a, b);
            for (j = 1; j <= JMAX; j++)
            {
                h[j - 1] = newobj.next();
                if (j >= K)
                {
                    // This extrapolates over the last K trapezoid estimates. dy is the error
                    // estimate compared against eps.
                    ss = obj.rawinterp(j - K, 0.0);
                    if (System.Math.Abs(obj.dy) <= eps * System.Math.Abs(ss)) return ss;
                }
                // The step size squared falls by a factor of 4 on each refinement, and the
                // extrapolation is done to a step size of zero.
                s[j] = 0.25 * s[j - 1];
            }
            // After JMAX steps without converging, the message is shown and the exception is passed to the caller.
            try
            {
                throw new System.Exception("Too many steps in routine qromb");
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Too many steps in routine qromb", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw;
            }
        }
        #endregion
    }
    #endregion
}
