/*
 * Interpolates data from sample points in two ways. For scattered points in any dimension,
 * RBF_interp builds a matrix of radial kernel values between the sample points and solves it by LU
 * decomposition for one weight per point; it then sums weighted kernels at a query point.
 * Shep_interp skips the solve and averages values with inverse-distance weights instead. For
 * one-dimensional tables, Base_interp finds the start of an mm-point window by bisection or by
 * hunting outward from the previous result. Its subclasses then evaluate a polynomial, rational,
 * cubic-spline or barycentric form in rawinterp. The search state jsav and cor persists between
 * calls, so queries close to the previous one switch interp from locate to hunt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using static Science.Mathematics.Function;

namespace Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation
{
    /*********************/
    /* radial basis fn's */
    /*********************/
    public class RBF_fn
    {
        /// <summary>
        /// The base kernel returns zero for every r, so a usable interpolator needs one of the
        /// overriding subclasses below.
        /// </summary>
        public virtual double rbf(double r) { return 0.0; }
    }
    public class RBF_multiquadric : RBF_fn
    {
        /// <summary>
        /// Holds the scale already squared so rbf can add it directly: a scale of 2 gives r02 = 4,
        /// and rbf(3) = sqrt(9 + 4) ≈ 3.606.
        /// </summary>
        private double r02;
        public RBF_multiquadric()
        {
            r02 = 1.0;
        }
        public RBF_multiquadric(double scale)
        {
            r02 = Function.SQR(scale);
        }
        public override double rbf(double r)
        {
            return (Math.Sqrt(Function.SQR(r) + r02));
        }
    }
    public class RBF_thinplate : RBF_fn
    {
        private double r0;
        public RBF_thinplate()
        {
            r0 = 1.0;
        }
        public RBF_thinplate(double scale)
        {
            r0 = scale;
        }
        public override double rbf(double r)
        {
            // The r <= 0 branch returns the limit of r² log r, which is 0, and it keeps Math.Log
            // away from zero. At r = r0 the log term is 0, so the kernel is 0 there too.
            return (r <= 0.0 ? 0.0 : Function.SQR(r) * Math.Log(r / r0));
        }
    }
    public class RBF_gauss : RBF_fn
    {
        private double r0;
        public RBF_gauss()
        {
            r0 = 1.0;
        }
        public RBF_gauss(double scale)
        {
            r0 = scale;
        }
        public override double rbf(double r)
        {
            // This is exp(-r²/(2 r0²)); at r = r0 it gives exp(-0.5) ≈ 0.607, and it falls toward
            // 0 as r grows.
            return (Math.Exp(-0.5 * Function.SQR(r / r0)));
        }
    }
    public class RBF_inversemultiquadric : RBF_fn
    {
        private double r02;
        public RBF_inversemultiquadric()
        {
            r02 = 1.0;
        }
        public RBF_inversemultiquadric(double scale)
        {
            r02 = Function.SQR(scale);
        }
        public override double rbf(double r)
        {
            // With the default r02 = 1, r = 0 gives 1, and larger r gives smaller values.
            return (1.0 / Math.Sqrt(Function.SQR(r) + r02));
        }
    }

    /*********************/
    /* RBF_simp_interp   */
    /*********************/

    public class RBF_interp
    {
        /// <summary>
        /// dim is the number of columns of the point array (coordinates per point), and n is the
        /// number of rows (sample points).
        /// </summary>
        private int dim, n;
        private double[,] pts;
        /// <summary>
        /// w receives the weights solved in the constructor, and interp reads them on every call.
        /// </summary>
        private double[] vals, w;
        private RBF_fn fn;
        /// <summary>
        /// When true, interp divides by the sum of kernel values, which gives the normalized RBF
        /// form.
        /// </summary>
        private bool norm;

            public RBF_interp(double[,] ptss, double[] valss, RBF_fn func)
            {
                MRBF_interp(ptss, valss, func, false);
            }
            public RBF_interp(double[,] ptss, double[] valss, RBF_fn func, bool nrbf)
            {
                MRBF_interp(ptss, valss, func, nrbf);
            }
            
            /// <summary>
            /// Both constructors run this body, so the weights are fully computed before any interp
            /// call.
            /// </summary>
            void MRBF_interp(double[,] ptss, double[] valss, RBF_fn func, bool nrbf)
            {
                dim = ptss.GetLength(1);
                n = ptss.GetLength(0);
                pts = ptss; vals = valss; w = new double[n];
                fn = func;
                norm = nrbf;

                int i, j;
                double sum_rbf;
                double[,] a = new double[n, n];
                double[] v = new double[n];

                // Fills a[i,j] = φ(|p_i − p_j|), a symmetric matrix with φ(0) on the diagonal.
                // With norm, the right-hand side becomes vals[i] times row i's kernel sum. At pt =
                // p_i, interp then gets sum = v[i] and sum_rbf = row sum, so the division returns
                // vals[i] exactly.
                for (i = 0; i < n; i++)    // all pairs of given pts
                {
                    sum_rbf = 0.0;
                    for (j = 0; j < n; j++)
                    {
                        // The assignment expression stores the kernel value in the matrix and adds
                        // it to the row sum in one step.
                        sum_rbf += a[i, j] = fn.rbf(rad(pts, i, j));
                    }
                    if (norm) v[i] = sum_rbf * vals[i];
                    else v[i] = vals[i];
                }
                // Solves a·w = v; solve writes the result into the w array allocated above.
                LUdcmp lu = new LUdcmp(a);
                lu.solve(v, w);
            }

            /// <summary>
            /// Returns Σ w_k φ(|pt − p_k|) over all n sample points. When norm is set, the sum is
            /// divided by Σ φ.
            /// </summary>
            public double interp(double[] pt)
            {
                double rbf;
                double sum = 0.0, sum_rbf = 0.0;

                if (pt.Length != dim)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("RBF_interp bad pt size", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                } 
                for (int k = 0; k < n; k++)
                {   
                    rbf = fn.rbf(rad(pt, pts, k));
                    sum += w[k] * rbf;
                    sum_rbf += rbf;
                }
                return (norm ? sum / sum_rbf : sum);
            }

            /// <summary>
            /// Euclidean distance between rows a and b of the same point array, taken over dim
            /// coordinates.
            /// </summary>
            private double rad(double[,] p1, int a, int b)
            {
                double sum = 0.0;

                for (int k = 0; k < dim; k++)
                {
                    sum += Function.SQR(p1[a, k] - p1[b, k]);
                }
                return (Math.Sqrt(sum));
            }

            /// <summary>
            /// Euclidean distance between a free point p1 and row a of the sample array p2.
            /// </summary>
            private double rad(double[] p1, double[,] p2, int a)
            {
                double sum = 0.0;

                for (int k = 0; k < dim; k++)
                {
                    sum += Function.SQR(p1[k] - p2[a, k]);
                }
                return (Math.Sqrt(sum));
            }

    }

    /********************/
    /* Shep_interp      */
    /********************/

    public class Shep_interp
    {
        private int dim, n;
        private double[,] pts;
        private double[] vals;
        private double pneg;

        public Shep_interp(double[,] ptss, double[] valss)
        {
            dim = ptss.GetLength(1);
            n = ptss.GetLength(0);
            pts = ptss; vals = valss; 
            // Stores the exponent negated so that Math.Pow(rad, pneg) is 1/rad^p. The default is p
            // = 2.
            pneg = -2.0;
        }
        public Shep_interp(double[,] ptss, double[] valss, double p)
        {
            dim = ptss.GetLength(1);
            n = ptss.GetLength(0);
            pts = ptss; vals = valss;
            pneg = -p;
        }
        /// <summary>
        /// Inverse-distance weighted mean. Example with p = 2: two points at distances 1 and 2 with
        /// values 10 and 20 get weights 1 and 0.25, giving (10 + 5)/1.25 = 12.
        /// </summary>
        public double interp(double[] pt)
        {
            double rad, weight;
            double sumw = 0.0, sum = 0.0;

            if (pt.Length != dim)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("RBF_interp bad pt size", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            } 
            for (int k = 0; k < n; k++)
            {
                // A query exactly on a sample point returns that point's value. This avoids
                // raising zero to a negative power.
                if ((rad = this.rad(pt, pts, k)) == 0.0)
                    return vals[k];
                sumw += weight = Math.Pow(rad, pneg);
                sum += weight * vals[k];
            }
            return sum / sumw;
        }

        private double rad(double[] p1, double[,] p2, int a)
        {
            double sum = 0.0;

            for (int k = 0; k < dim; k++)
            {
                sum += Function.SQR(p1[k] - p2[a, k]);
            }
            return (Math.Sqrt(sum));
        }
    }

    /*******************/
    /* General class   */
    /*******************/
    public class Base_interp
    {
        /// <summary>
        /// n is the table length and mm the window size. jsav is the last bracket index, cor
        /// selects hunt over locate on the next call, and dj is the largest jump still counted as
        /// correlated.
        /// </summary>
        public int n, mm, jsav, cor, dj;  // see hunt method
        public double[] xx, yy;  // passed by reference, private is useless

        /// <summary>
        /// Replaces only the y-array reference; the search state and any data derived in subclass
        /// constructors stay as they were.
        /// </summary>
        public double[] Y
        {
            set { yy = value; }
        }
        /******************************************************/
        /* constructor
         * x is independent var, y is dependent var. m is size of subset */

        public Base_interp(double[] x, double[] y, int m)
        {
            n = x.Length;
            mm = m;
            jsav = 0;
            cor = 0;
            xx = x;
            yy = y;
            dj = Math.Min(1, (int)Math.Pow((double)n, 0.25));
        }

        /********************************************************/
        /* search-and-interpolate function (see rawinterp below) */

        public virtual double interp(double x)
        {
            // A correlated previous call (cor != 0) means the new x is probably near jsav, so hunt
            // is used instead of a full bisection.
            int jlo = cor != 0 ? hunt(x) : locate(x);
            return rawinterp(jlo, x);
        }
        
        /****************************************/
        /* locater using bisection              */
        /****************************************/
        public int locate(double x)
        {
            if (n < 2 || mm < 2 || mm > n)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("locate size error", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            } 
            int ju, jm, jl;
            bool ascnd;

            // The table's direction comes from its endpoints. Comparing each test with ascnd makes
            // the same bisection work for descending tables.
            ascnd = (xx[n - 1] >= xx[0]);
            jl = 0; ju = n - 1;
            // Keeps x between xx[jl] and xx[ju] while halving the gap. For x beyond either end, jl
            // stays at 0 or ends at n − 2.
            while (ju - jl > 1)
            {
                jm = (ju + jl) >> 1;
                if (x >= xx[jm] == ascnd)   // x above jm?
                    jl = jm;
                else
                    ju = jm;    // cut below jm
            }
            // For any nonempty table, (int)n^0.25 is at least 1, so dj is 1. cor is therefore set
            // only when the new bracket lies within one index of the previous one.
            cor = Math.Abs(jl - jsav) > dj ? 0 : 1;   // single bit switch
            jsav = jl;
            // Centers an mm-point window on the bracket and clamps it inside the table. Example
            // with n = 10, mm = 4: jl = 5 gives start 4 (points 4..7); jl = 8 gives 7, clamped to
            // 6 (points 6..9).
            return Math.Max(0, Math.Min(n - mm, jl - ((mm - 2) >> 1)));
        }
        
        /************************************************/
        /* hunter uses a `best guess'                   */
        /* a sequential search (good for `clumped data' */
        /************************************************/
        public int hunt(double x)
        {
            // Starts the search from the previous bracket jsav rather than from the table ends.
            int jl = jsav, inc = 1, jm, ju;
            bool ascnd;
            if (n < 2 || mm < 2 || mm > n)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("hunt size error", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            } 

            ascnd = (xx[n - 1] >= xx[0]);
            if (jl < 0 || jl > (n - 1))
            {   // input guess not useful - go directly to bisection
                jl = 0; ju = n - 1;
            }
            else
            {   // x above this place?
                // Steps upward with increments 1, 2, 4, … until x is bracketed or the top of the
                // table is reached.
                if (x >= xx[jl] == ascnd)
                {
                    while (true)
                    {   // hunt up
                        ju = jl + inc;
                        if (ju >= (n - 1))
                        {
                            ju = n - 1;
                            break;
                        }     // off end of table
                        else
                        {
                            if (x < xx[ju] == ascnd)  // bilocator
                                break;
                            else
                            {
                                jl = ju;  // cont. hunt
                                inc += inc;
                            }
                        }
                    }  // end while
                }
                else
                {   // below this place
                    // Mirrors the upward hunt: ju keeps the last index known to lie above x while
                    // jl steps down with doubling increments.
                    ju = jl;
                    while (true)
                    {   // hunt down
                        if ((jl = jl - inc) <= 0)
                        {
                            jl = 0;
                            break;
                        }   // off end of table
                        else
                        {
                            if (x >= xx[jl] == ascnd)
                                break;
                            else
                            {
                                ju = jl; // cont. hunt;                        
                                inc += inc;
                            }
                        }
                    }  // end while
                }
            }
            // Finishes with ordinary bisection inside the bracket the hunt found.
            while ((ju - jl) > 1)
            {
                jm = (ju + jl) >> 1;
                if (x >= xx[jm] == ascnd)   // x above jm?
                    jl = jm;
                else
                    ju = jm;    // cut below jm
            }
            cor = Math.Abs(jl - jsav) > dj ? 0 : 1;
            jsav = jl;
            return Math.Max(0, Math.Min(n - mm, jl - ((mm - 2) >> 1)));
        }

            /********************************************************/
            /* function to be override in derived classes */
            public virtual double rawinterp(int jlo, double x)
            { return 0.0; }       
    }

    /********************/
    /* Poly_interp      */
    /********************/

    public class Poly_interp : Base_interp
    {
        /// <summary>
        /// dy holds the last correction added in rawinterp, which serves as an error estimate for
        /// the returned value.
        /// </summary>
        public double dy;

        public Poly_interp(double[] xv, double[] yv, int m)
            : base(xv, yv, m)
        {
            dy = 0.0;
        }

        /// <summary>
        /// Neville's algorithm over the mm points starting at jl. c and d hold the upward and
        /// downward differences of the tableau, and the result starts from the table point nearest
        /// x.
        /// </summary>
        public override double rawinterp(int jl, double x)
        {
            int i, m, ns = 0;
            double den, dif, dift, ho, hp, w;
            double[] xa = xx, ya = yy;
            double[] c = new double[mm], d = new double[mm];

            dif = Math.Abs(x - xa[jl]);
            for (i = 0; i < mm; i++)
            {
                if ((dift = Math.Abs(x - xa[jl + i])) < dif)
                {
                    ns = i; dif = dift;
                }
                c[i] = ya[jl + i];
                d[i] = ya[jl + i];
            }
            // Starts y at the nearest table value. The post-decrement leaves ns pointing at the d
            // entry just below that point's path.
            double y = ya[jl + ns--];
            for (m = 1; m < mm; m++)
            {
                for (i = 0; i < mm - m; i++)
                {
                    ho = xa[jl + i] - x;
                    hp = xa[jl + i + m] - x;
                    w = c[i + 1] - d[i];
                    // den is zero only when two abscissas in the window are equal.
                    if ((den = ho - hp) == 0.0)
                    {
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Poly_interp error", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    den = w / den;
                    d[i] = hp * den; c[i] = ho * den;
                }
                // Takes c (upward) when enough entries remain above the path, otherwise d
                // (downward), to keep the path centered near x. The final dy is the last
                // correction.
                y += dy = (2 * (ns + 1) < (mm - m) ? c[ns + 1] : d[ns--]);
            }
            return y;
        }
    }

    /********************/
    /* Rat_interp      */
    /********************/

    public class Rat_interp : Base_interp
    {
        public double dy;

        public Rat_interp(double[] xv, double[] yv, int m)
            : base(xv, yv, m)
        {
            dy = 0.0;
        }

        /// <summary>
        /// Diagonal rational-function version of the same tableau scheme, using the window of mm
        /// points starting at jl.
        /// </summary>
        public override double rawinterp(int jl, double x)
        {
            // Adding TINY to d keeps a zero function value from producing 0/0 in the first column.
            double TINY = 1.0e-99;
            int i, m, ns = 0;
            double dd, h, hh, dift, t;
            double[] xa = xx, ya = yy;
            double[] c = new double[mm], d = new double[mm];

            hh = Math.Abs(x - xa[jl]);
            for (i = 0; i < mm; i++)
            {
                // An exact hit returns the table value with a zero error estimate.
                if ((dift = Math.Abs(x - xa[jl + i])) == 0.0)
                {
                    dy = 0.0;
                    return ya[jl + i];  // exact hit
                }
                if (dift < hh)
                {
                    ns = i; hh = dift;
                }
                c[i] = ya[i + jl]; d[i] = ya[i + jl] + TINY;
            }
            double y = ya[jl + ns--];
            for (m = 1; m < mm; m++)
            {
                for (i = 0; i < mm - m; i++)
                {
                    t = c[i + 1] - d[i];
                    h = xa[jl + i + m] - x;
                    hh = (xa[jl + i] - x) * d[i] / h;
                    dd = hh - c[i + 1];
                    // dd is zero when the rational function has a pole at x.
                    if (dd == 0.0)
                    {
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error in routine ratint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    dd = t / dd;
                    d[i] = c[i + 1] * dd;
                    c[i] = hh * dd;
                }
                y += dy = (2 * (ns + 1) < (mm - m) ? c[ns + 1] : d[ns--]);
            }
            return y;
        }
    }
    /********************/
    /* Spline_interp    */
    /********************/

    public class Spline_interp : Base_interp
    {
        /// <summary>
        /// Second derivatives of the spline at each knot, computed once in the constructor.
        /// </summary>
        public double[] y2;   // at pts as ya is to xa above

        public Spline_interp(double[] xv, double[] yv)
            : base(xv, yv, 2)
        {
            y2 = new double[xv.Length];
            // A boundary slope of 1e99 or more selects a natural end, where the second derivative
            // is zero.
            sety2(xv, yv, 1.0e99, 1.0e99);
        }

        public Spline_interp(double[] xv, double[] yv, double yp1, double ypn)
            : base(xv, yv, 2)
        {
            y2 = new double[xv.Length];
            sety2(xv, yv, yp1, ypn);
        }

        /// <summary>
        /// Solves the tridiagonal system for the knot second derivatives. During forward
        /// elimination, y2 holds the elimination factors and u holds the reduced right-hand side;
        /// back substitution then overwrites y2 with the final values.
        /// </summary>
        void sety2(double[] xv, double[] yv, double yp1, double ypn)
        {
            int i, k;
            double p, qn, sig, un;
            int n = y2.Length;

            double[] u = new double[n - 1];
            if (yp1 > 0.99e99)   // lower boundary
                y2[0] = u[0] = 0.0;
            else
            {
                // A finite yp1 clamps the first derivative at the lower end to that value.
                y2[0] = -0.5;
                u[0] = (3.0 / (xv[1] - xv[0])) * ((yv[1] - yv[0]) / (xv[1] - xv[0]) - yp1);
            }
            for (i = 1; i < n - 1; i++)
            {            // decomp loop of tridiag alg
                // sig is the fractional position of xv[i] between its two neighbours, the weight
                // of the sub-diagonal entry.
                sig = (xv[i] - xv[i - 1]) / (xv[i + 1] - xv[i - 1]);
                p = sig * y2[i - 1] + 2.0;
                y2[i] = (sig - 1.0) / p;
                u[i] = (yv[i + 1] - yv[i]) / (xv[i + 1] - xv[i]) - (yv[i] - yv[i - 1]) / (xv[i] - xv[i - 1]);
                u[i] = (6.0 * u[i] / (xv[i + 1] - xv[i - 1]) - sig * u[i - 1]) / p;
            }
            if (ypn > 0.99e99)    // upper boundary cond.
                qn = un = 0.0;
            else
            {
                qn = 0.5;
                un = (3.0 / (xv[n - 1] - xv[n - 2])) * (ypn - (yv[n - 1] - yv[n - 2]) / (xv[n - 1] - xv[n - 2]));
            }
            // Combines the upper boundary row with the last eliminated row to fix y2 at the top
            // knot.
            y2[n - 1] = (un - qn * u[n - 2]) / (qn * y2[n - 2] + 1.0);
            for (k = n - 2; k >= 0; k--)    // back sub loop of tridiag alg
                y2[k] = y2[k] * y2[k + 1] + u[k];
        }

        public override double rawinterp(int jl, double x)
        {
            // With mm = 2, the base search returns the lower bracket index, so khi = jl + 1 never
            // exceeds n − 1.
            int klo = jl, khi = jl + 1;  // see locate
            double h;
            double y;

            h = xx[khi] - xx[klo];  // xx from Base_interp 
            if (h == 0.0)
            {               // bad input
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Bad input to routine splint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            } 
            // a and b are linear weights summing to 1, and the cubic term vanishes at both knots.
            // At the midpoint, a = b = 0.5 gives the average of the two y values minus
            // 0.0625·h²·(y2[klo] + y2[khi]).
            double b = (x - xx[klo]) / h;
            double a = (xx[khi] - x) / h;
            y = a * yy[klo] + b * yy[khi] + ((a * a * a - a) * y2[klo] + (b * b * b - b) * y2[khi]) * (h * h) / 6.0;
            return y;
        }
    }


    /********************************************/
    /* Barycentric formula for rational           
     * interpolation with no poles
     * and a chosen order of approximation      */
    /********************************************/
    public class BaryRat_interp : Base_interp
    {
        public double[] w;   // barycentric weights
        private int d;       // order of the approx. to be used

        /// <summary>
        /// Passing n as the window size makes the window the whole table.
        /// </summary>
        public BaryRat_interp(double[] xv, double[] yv, int dd)
            : base(xv, yv, xv.Length)
        {
            w = new double[n];
            d = dd;
            if (n <= d)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("d too large for number of points in BaryRat_interp", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Computes w_k = Σ over i of (−1)^i Π over j from i to i + d, j ≠ k, of 1/(x_k − x_j).
            // imax stops at n − d − 1 so that i + d never passes the last point. Example with d =
            // 0: the product is empty, so w_k = (−1)^k.
            for (int k = 0; k < n; k++)   // loop over x_k points
            {
                int imin = Math.Max(k - d, 0);
                int imax = (k >= (n - d) ? n - d - 1 : k);
                // The sign starts at (−1)^imin and flips after each term of the sum.
                double s = (imin & 1) != 0 ? -1 : 1;
                double sum = 0.0;
                for (int i = imin; i <= imax; i++)  // loop over terms in sum
                {
                    int jmax = Math.Min(i + d, n - 1);
                    double prod = 1.0;
                    for (int j = i; j <= jmax; j++)    // loop over prod.
                        if (j == k) continue;
                        else prod *= xx[k] - xx[j];
                    prod = s / prod;
                    s = -s;
                    sum += prod;
                }
                w[k] = sum;
            }
        }

        public override double rawinterp(int jl, double x)
        {
            double sum = 0.0, sumw = 0.0;

            // Evaluates the barycentric formula over all n points. A query equal to a node returns
            // that node's value, which avoids dividing by zero.
            for (int i = 0; i < n; i++)
            {
                double t;
                if ((t = x - xx[i]) == 0.0)
                {
                    return yy[i];
                }
                double temp = w[i] / t;
                sum += temp * yy[i];
                sumw += temp;
            }
            return sum / sumw;
        }
        /// <summary>
        /// Skips locate and hunt, because every point is used and rawinterp ignores its index
        /// argument.
        /// </summary>
        public override double interp(double x)
        {
            return rawinterp(1, x);
        }       
    }
}
