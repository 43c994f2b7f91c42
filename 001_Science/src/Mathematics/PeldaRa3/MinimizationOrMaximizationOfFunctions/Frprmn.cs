/*
 * Minimizes a function of n variables by conjugate gradients, with the gradient taken from Funcd.
 * The inherited p and xi are shared with linmin: each pass sets xi to a search direction, linmin
 * moves p to the line minimum along it, and a fresh gradient then builds the next direction. It
 * stops on a small relative change of the function value, a small scaled gradient, or a zero
 * previous gradient. After 200 iterations it shows a message and rethrows.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Given a starting point p[0..n-1] that is a vector in n dimensions,
    /// Fletcher-Reeves-Polak-Ribiere minimization is performed on a function func,
    /// using its gradient as calculated numerically by Funcd. The convergence tolerance
    /// on the function value is input as ftol. Returned is p (the location
    /// of the minimum).
	/// </summary>
    public class Frprmn : Linemethod
    {

        private int iter;
        private double fret;
        /// <summary>
        /// Tolerance on the function value.
        /// </summary>
        private double ftol;

        public Frprmn(Function.ToLastType<double[], double> funcd) 
            :base(funcd)
        {
            this.ftol = 3.0e-8;
        }
        public Frprmn(Function.ToLastType<double[], double> funcd, double ftoll)
            : base(funcd) 
        {
            this.ftol = ftoll;
        }



        public double[] minimize(double[] pp)
        {

            const int ITMAX = 200;
            const double EPS = 1.0e-18;
            const double GTOL = 1.0e-8;

            double fp;
            double dgg, gam, fn, gg, df, den;
            int j, its;
            int n = pp.Length;
            // p is the caller's array itself, so linmin moves pp in place and the array returned
            // is pp.
            this.p = pp;
            double[] g = new double[n];
            double[] h = new double[n];
            xi = new double[n];

            fp = func.Invoke(p);
            Funcd dfunc = new Funcd(func);
            xi = dfunc.df(p);

            for (j = 0; j < n; j++)
            {
                g[j] = -xi[j];
                h[j] = xi[j] = g[j];
            }
            for (its = 0; its < ITMAX; its++)
            {
                iter = its;
                fret = linmin();
                // Relative test against ftol; EPS keeps the right side positive when both values
                // are zero.
                if (2.0 * Math.Abs(fret - fp) <= ftol * (Math.Abs(fret) + Math.Abs(fp) + EPS))
                {
                    double[] returnValue = this.p;
                    return returnValue;
                }
                fp = fret;
                // linmin replaced xi with the displacement it moved p, so the gradient at the new
                // p is taken afresh.
                xi = dfunc.df(p);
                den = Math.Max(fp, 1.0);
                double test = 0;
                for (j = 0; j < n; j++)
                {
                    // Each gradient component is scaled by max(|p[j]|, 1) and divided by max(fp,
                    // 1), so the test is relative for large values and absolute near zero.
                    double temp = Math.Abs(xi[j]) * Math.Max(Math.Abs(p[j]), 1.0) / den;
                    if (temp > test) test = temp;
                }
                if (test < GTOL)
                {
                    double[] returnValue = this.p;
                    return returnValue;
                }
                dgg = gg = 0.0;
                for (j = 0; j < n; j++)
                {
                    gg += g[j] * g[j];
                    dgg += (xi[j] + g[j]) * xi[j];
                }
                if (gg == 0.0)
                {
                    double[] returnValue = this.p;
                    return returnValue;
                }
                // g holds minus the previous gradient and xi the new one, so gam = (new - old)·new
                // / old·old. For example, an old gradient (2,0) and a new one (1,1) give gg=4 and
                // dgg=(-1)(1)+(1)(1)=0, so gam=0 and the step is plain steepest descent.
                gam = dgg / gg;
                for (j = 0; j < n; j++)
                {
                    g[j] = -xi[j];
                    h[j] = xi[j] = g[j] + gam * h[j];
                }
            }
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Too many iterations in frprmn", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw;
            }			
        }

    }
}
