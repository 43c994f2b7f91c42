namespace Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation
{
    #region Polcoe Class Definition
    /// <summary>
    /// Given two vectors, x[1,...,n] and y[1...n],  polcoe calculates (by solving a Vandermonde system) the coefficients
    /// cof[0...n-1] so that the polynomial sum[j=0,1...n-1] cof[j].X^n fits the data points y[i] = p(x[i]) for 1<=i<=n.
    /// </summary>
    public class Polcoe
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:polcoe"/> class.
        /// </summary>
        public Polcoe()
        {
        }
        #endregion
        #region Method
        /// <summary>
        /// Given two vectors, x[1..n] and y[1..n],  polcoe calculates (by solving a Vandermonde system) the coefficients
        /// cof[0..n-1] so that the polynomial sum[j=0,1...n-1] cof[j].x^n fits the data points y[i] = p(x[i]) for 1<=i<=n.
        /// </summary>
        /// <param name="x">The x values.</param>
        /// <param name="y">The y values.</param>
        /// <param name="cof">Output coefficients of size y or x.</param>
        public void polcoe(double[] x, double[] y, double[] cof)
        {
            int i, j, k;
            int n = x.Length;
            double phi, ff, bb;
            double[] s = new double[n];
            // s collects the coefficients of the master polynomial Π(x - x_i), and the x values
            // must be distinct.
            for (i = 0; i < n; i++) s[i] = cof[i] = 0.0;
            s[n - 1] = -x[0];
            for (i = 1; i < n; i++)
            {
                for (j = n - 1 - i; j < n - 1; j++)
                    s[j] -= x[i] * s[j + 1];
                s[n - 1] -= x[i];
            }
            for (j = 0; j < n; j++)
            {
                phi = n;
                for (k = n - 1; k > 0; k--)
                    phi = k * s[k] + x[j] * phi;
                ff = y[j] / phi;
                bb = 1.0;
                for (k = n - 1; k >= 0; k--)
                {
                    cof[k] += bb * ff;
                    bb = s[k] + x[j] * bb;
                }
            }
        }
        #endregion
    }
    #endregion

    #region Polcof Class Definition
    /// <summary>
    /// Polcof solves for the coefficients cof[0..n-1] so that the polynomial fit to the n values
    /// (xa,ya).  Prefer the use of polint, neville or polcoe.
    /// </summary>
    public class Polcof
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:polcof"/> class.
        /// </summary>
        public Polcof()
        {
        }
        #endregion
        #region Method
        /// <summary>
        /// Given n arrays xa[0..n] and ya[0..n] containing a tabulated function, computes by repeated use of the Poly_interp constructor
        /// and the rawinterp method, the coefficients cof[0..n-1] of the interpolating polynomial.
        /// </summary>
        /// <param name="xa">The x values.</param>
        /// <param name="ya">The y values.</param>
        /// <param name="cof">Polynomial coefficients of size xa or ya.</param>
        public void polcof(double[] xa, double[] ya, double[] cof)
        {
            int k, j, i;
            int n = xa.Length;
            double xmin;
            double[] x = new double[n];
            double[] y = new double[n];
            for (j = 0; j < n; j++)
            {
                x[j] = xa[j];
                y[j] = ya[j];
            }
            for (j = 0; j < n; j++)
            {
                double[] xp = new double[n - j];
                double[] yp = new double[n - j];
                for (k = 0; k < n - j; k++)
                {
                    xp[k] = x[k];
                    yp[k] = y[k];
                }
                // x and y are passed here, not xp and yp; the first n-j points are used.
                Poly_interp obj = new Poly_interp(x, y, n - j);
                // Extrapolating to 0 gives the constant term. The data are then shifted by
                // subtracting it and dividing by x.
                cof[j] = obj.rawinterp(0, 0.0);
                xmin = 1.0e99;
                k = -1;
                for (i = 0; i < n - j; i++)
                {
                    if (System.Math.Abs(x[i]) < xmin)
                    {
                        xmin = System.Math.Abs(x[i]);
                        k = i;
                    }
                    if (x[i] != 0.0) y[i] = (y[i] - cof[j]) / x[i];
                }
                // The point nearest zero is dropped, since it cannot be divided by x.
                for (i = k + 1; i < n - j; i++)
                {
                    y[i - 1] = y[i];
                    x[i - 1] = x[i];
                }
            }
        }
        #endregion
    }
    #endregion
}
