namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
    using System;
    using System.Windows.Forms;
    #region Chebyshev Class Definition
    /// <summary>
    /// Chebyshev represents a function on the interval [a,b] as an N-term Chebyshev series.
    /// By default, N is 50 but may optionally be specified as the third argument to the constructor.
    /// </summary>
    public class Chebyshev
    {
        private int n;
        private int m;
        private double[] c;
        private double a;
        private double b;
        #region Chebyshev Constructors
        /// <summary>
        /// Default constructor that sets N to 50.
        /// </summary>
        public Chebyshev(Function.ToLastType<double, double> func, double aa, double bb)
        {
            MChebyshev(func, aa, bb, 50);
        }
        /// <summary>
        /// Constructor where N is chosen at runtime.
        /// </summary>
        public Chebyshev(Function.ToLastType<double, double> func, double aa, double bb, int nn)
        {
            MChebyshev(func, aa, bb, nn);
        }

        private void MChebyshev(Function.ToLastType<double, double> func, double aa, double bb, int nn)
        {
            n = nn;
            m = nn;
            c = new double[n];
            a = aa;
            b = bb;
            double PI = 3.141592653589793;
            double[] f = new double[n];
            int k, j;
            double fac, bpa, bma, y, sum;
            bma = 0.5 * (b - a);
            bpa = 0.5 * (b + a);
            for (k = 0; k < n; k++)
            {
                // Sampling happens at the Chebyshev zeros cos(π(k+½)/n), mapped from [-1,1] onto
                // [a,b].
                y = Math.Cos(PI * (k + 0.5) / n);
                f[k] = func(y * bma + bpa);
            }
            fac = 2.0 / n;
            for (j = 0; j < n; j++)
            {
                sum = 0.0;
                for (k = 0; k < n; k++)
                    sum += f[k] * Math.Cos(PI * j * (k + 0.5) / n);
                // c[0] holds twice the mean coefficient, which is why eval adds only 0.5·c[0].
                c[j] = fac * sum;
            }
        }
        /// <summary>
        /// Another constructor where you supply the array of coefficients c.  Normally used with the
        /// output of chebft.
        /// </summary>
        public Chebyshev(double[] cc, double aa, double bb)
        {
            n = cc.Length;
            m = n;
            // The array is stored by reference, so later changes to cc change this series as well.
            c = cc;
            a = aa;
            b = bb;
        }
        /// <summary>
        /// A somewhat disused extra constructor provided to convert from a power series representation.
        /// </summary>
        public Chebyshev(double[] d)
        {
            n = d.Length;
            m = n;
            c = new double[n];
            a = -1.0;
            b = 1.0;
            // This needs n ≥ 2. The loop turns power coefficients into Chebyshev coefficients from
            // the top degree down.
            c[n - 1] = d[n - 1];
            c[n - 2] = 2.0 * d[n - 2];
            for (int j = n - 3; j >= 0; j--)
            {
                c[j] = 2.0 * d[j] + c[j + 2];
                for (int i = j + 1; i < n - 2; i++)
                {
                    c[i] = (c[i] + c[i + 2]) / 2.0;
                }
                c[n - 2] /= 2.0;
                c[n - 1] /= 2.0;
            }
        }
        #endregion
        /// <summary>
        /// If the magnitude of the nth coefficient is less than thresh, then reduce n by one and try again. The new value of n is
        /// plugged into m and returned for those routines that need to know it.
        /// </summary>
        public int setm(double thresh)
        {
            while (m > 1 && System.Math.Abs(c[m - 1]) < thresh) m--;
            return m;
        }
        /// <summary>
        /// Given m, the number of terms to use in the summation. The routine uses Clenshaw's recurrence, described in the
        /// preliminary section.
        /// </summary>
        public double eval(double x, int m)
        {
            double d = 0.0;
            double dd = 0.0;
            // The test is positive only outside [a,b]. After the message, evaluation continues
            // anyway.
            if ((x - a) * (x - b) > 0.0)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("x not in range in Chebyshev::eval", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            double sv, y;
            // x is mapped onto [-1,1]; for example, with a=0, b=2 and x=1, y is 0.
            double y2 = 2.0 * (y = (2.0 * x - a - b) / (b - a));
            for (int j = m - 1; j > 0; j--)
            {
                sv = d;
                d = y2 * d - dd + c[j];
                dd = sv;
            }
            return y * d - dd + 0.5 * c[0];
        }
        /// <summary>
        /// Return a new Chebyshev object that embodies the derivative.
        /// </summary>
        public Chebyshev derivative()
        {
            int j;
            double con;
            double[] cder = new double[n];
            cder[n - 1] = 0.0;
            // This uses the recurrence c'_{j-1} = c'_{j+1} + 2j·c_j, starting from the top, and
            // needs n ≥ 2.
            cder[n - 2] = 2 * (n - 1) * c[n - 1];
            for (j = n - 2; j > 0; j--) cder[j - 1] = cder[j + 1] + 2 * j * c[j];
            // The chain rule for the map from [a,b] to [-1,1] multiplies by 2/(b-a).
            con = 2.0 / (b - a);
            for (j = 0; j < n; j++) cder[j] *= con;
            Chebyshev result = new Chebyshev(cder, a, b);
            return result;
        }
        /// <summary>
        /// Return a new Chebyshev object that embodies the integral.
        /// </summary>
        public Chebyshev integral()
        {
            int j;
            double sum = 0.0;
            double fac = 1.0;
            double con;
            double[] cint = new double[n];
            con = 0.25 * (b - a);
            for (j = 1; j < n - 1; j++)
            {
                cint[j] = con * (c[j - 1] - c[j + 1]) / j;
                sum += fac * cint[j];
                fac = -fac;
            }
            cint[n - 1] = con * c[n - 2] / (n - 1);
            sum += fac * cint[n - 1];
            // cint[0] is chosen so that the integral is zero at x = a.
            cint[0] = 2.0 * sum;
            Chebyshev result = new Chebyshev(cint, a, b);
            return result;
        }
        /// <summary>
        /// Return the Power series equivalent to this Chebyshev object.
        /// </summary>
        public double[] polycofs()
        {
            return polycofs(m);
        }
        /// <summary>
        /// Given m, returns the coefficient vector of this object's polynomial representation based on
        /// the first m terms in the Chebyshev series.
        /// </summary>
        public double[] polycofs(int m)
        {
            int k, j;
            double sv;
            double[] pol = new double[m];
            double[] d = new double[m];
            for (j = 0; j < m; j++) pol[j] = d[j] = 0.0;
            // This is Clenshaw's recurrence carried out on polynomial coefficients instead of
            // values, and m must not exceed n.
            pol[0] = c[m - 1];
            for (j = m - 2; j > 0; j--)
            {
                for (k = m - j; k > 0; k--)
                {
                    sv = pol[k];
                    pol[k] = 2.0 * pol[k - 1] - d[k];
                    d[k] = sv;
                }
                sv = pol[0];
                pol[0] = -d[0] + c[j];
                d[0] = sv;
            }
            for (j = m - 1; j > 0; j--) pol[j] = pol[j - 1] - d[j];
            pol[0] = -d[0] + 0.5 * c[0];
            return pol;
        }
    }
    #endregion
}
