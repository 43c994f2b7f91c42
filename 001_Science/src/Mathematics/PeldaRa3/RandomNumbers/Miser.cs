namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    using System;
    using System.Windows.Forms;
    #region Miser Class Definition
    /// <summary>
    /// Monte Carlo samples a user-supplied D-dimensional function func in an rectangular volume specified by regn[0..2*ndim-1],
    /// a vector consisting of ndim “lower left” coordinates of the region followed by ndim “upper right” coordinates.
    /// The function is sampled a total of npts times, at locations determined by the method of recursive stratified sampling.
    /// This method aims to achieve more uniform sampling by dividing the region into sub-regions along the dimension
    /// where the sampled function varies most, and sharing the samples between the two halves accordingly.
    /// miser stores the average of the function value at the sample points as Average, and an estimate of the square
    /// of the standard deviation of the average (not the function values) as StandardDeviation.
    /// Sample points are obtained with ranpt, which maps points of the unit hypercube into the region of integration.
    /// </summary>
    public class Miser
    {
        #region Class Variables
        /// <summary>
        /// One generator is shared by every level of the recursion, so the stream of sample points
        /// depends on the order of the calls.
        /// </summary>
        private Ranpt obj;
        private double ave;
        private double var;
        private double varl;
        private int iran = 0;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:miser"/> class.
        /// </summary>
        /// <param name="idum">The idum.</param>
        public Miser(ulong idum)
        {
            obj = new Ranpt(idum);
        }
        #endregion
        #region Methods and Properties
        /// <summary>
        /// Gets the average.
        /// </summary>
        /// <value>The average.</value>
        public double Average
        {
            get { return ave; }
        }
        /// <summary>
        /// Gets the standard deviation.
        /// </summary>
        /// <value>The standard deviation.</value>
        public double StandardDeviation
        {
            get { return var; }
        }
        /// <summary>
        /// Monte Carlo sample a user-supplied function and finds the average.
        /// Delegate <paramref name="func"/> is the function to integrate.
        /// <paramref name="regn"/> is the vector to determine the region of integration.
        /// <paramref name="npts"/> is the number of integration points.
        /// <paramref name="dith"/> is the fraction of the range for randomization.
        /// </summary>
        public void miser(Function.ToLastType<double[], double> func, double[] regn, int npts, double dith)
        {
            double PFAC = 0.1;
            int MNPT = 15;
            int MNBS = 60;
            double TINY = 1.0e-30;
            double BIG = 1.0e30;
            int j, jb, n, ndim = regn.Length / 2, npre, nptl, nptr;
            double prod, r, rgl, rgm, rgr, sigl, sigr, summ2, sumw, sumx, sumf, varLeft;
            double[] pt_ = new double[ndim];
            double[] fmaxl= new double[ndim], fmaxr= new double[ndim],
                fminl= new double[ndim], fminr= new double[ndim],
                xmid= new double[ndim];
            double[] regn_temp;
            if (npts < MNBS)
            {
                sumx = summ2 = 0.0;
                for (n = 1; n <= npts; n++)
                {
                    obj.ranpt(pt_, regn);
                    sumf = func(pt_);
                    sumx += sumf; summ2 += sumf * sumf;
                }
                ave = sumx / npts;
                // This is the variance of the mean, (Σf² - (Σf)²/N)/N². It is kept at least TINY
                // so that a later split never weighs a zero.
                var = System.Math.Max(TINY, (summ2 - sumx * sumx / npts) / (npts * npts));
            }
            else
            {
                // Pre-sampling uses 10% of npts, and never fewer than MNPT points; for example
                // npts = 100 gives npre = 15.
                npre = (int)System.Math.Max(npts * PFAC, (double)MNPT);
                for (j = 0; j < ndim; j++)
                {
                    // This small linear congruential generator dithers the bisection point. The
                    // field persists across calls, so results depend on the call history.
                    iran = (iran * 2661 + 36979) % 175000;
                    r = Function.SIGN(dith, (double)(iran - 87500));
                    // r lies in {-dith, +dith}. With r = 0 this is the midpoint; a positive r
                    // moves the split toward the lower bound.
                    xmid[j] = (0.5 + r) * regn[j] + (0.5 - r) * regn[ndim + j];
                    fminl[j] = fminr[j] = BIG;
                    fmaxl[j] = fmaxr[j] = -BIG;
                }
                for (n = 1; n <= npre; n++)
                {
                    obj.ranpt(pt_, regn);
                    sumf = func(pt_);
                    for (j = 0; j < ndim; j++)
                        if (pt_[j] <= xmid[j])
                        {
                            fminl[j] = System.Math.Min(fminl[j], sumf);
                            fmaxl[j] = System.Math.Max(fmaxl[j], sumf);
                        }
                        else
                        {
                            fminr[j] = System.Math.Min(fminr[j], sumf);
                            fmaxr[j] = System.Math.Max(fmaxr[j], sumf);
                        }
                }
                sumw = BIG;
                jb = -1;
                sumx = sumf = 1.0;
                for (j = 0; j < ndim; j++)
                    if (fmaxl[j] > fminl[j] && fmaxr[j] > fminr[j])
                    {
                        // The spread is raised to the 2/3 power as a proxy for sigma, and the
                        // smallest sum sigl + sigr wins. A dimension is only considered when both
                        // halves saw a range.
                        sigl = System.Math.Max(TINY, System.Math.Pow(fmaxl[j] - fminl[j], 2.0 / 3.0));
                        sigr = System.Math.Max(TINY, System.Math.Pow(fmaxr[j] - fminr[j], 2.0 / 3.0));
                        summ2 = sigl + sigr;
                        if (summ2 <= sumw)
                        {
                            sumw = summ2;
                            jb = j;
                            sumx = sigl;
                            sumf = sigr;
                        }
                    }
                // If no dimension qualified, one is picked from iran, which lies in 0..174999, so
                // jb stays in 0..ndim-1.
                if (jb == -1) jb = ndim * iran / 175000;
                rgl = regn[jb];
                rgm = xmid[jb];
                rgr = regn[ndim + jb];
                r = System.Math.Abs((rgm - rgl) / (rgr - rgl));
                // Each half gets at least MNPT points, and the rest are shared in proportion to
                // volume fraction times sigma. nptr takes the remainder.
                nptl = (int)(MNPT + (npts - npre - 2.0 * MNPT) * r * sumx / (r * sumx + (1.0 - r) * sumf));
                nptr = npts - npre - nptl;
                regn_temp = new double[2 * ndim];
                for (j = 0; j < ndim; j++)
                {
                    regn_temp[j] = regn[j];
                    regn_temp[ndim + j] = regn[ndim + j];
                }
                regn_temp[ndim + jb] = xmid[jb];
                miser(func, regn_temp, nptl, dith);
                // ave and var are fields that the next recursive call overwrites, so the left
                // results must be saved first.
                prod = ave;
                varl = var;
                varLeft = varl;
                regn_temp[jb] = xmid[jb];
                regn_temp[ndim + jb] = regn[ndim + jb];
                miser(func, regn_temp, nptr, dith);
                // The results are combined with the volume fractions r and 1-r; variances scale
                // with the square of each fraction.
                ave = r * prod + (1.0 - r) * ave;
                var = r * r * varLeft + (1.0 - r) * (1.0 - r) * var;
            }
        }

        #endregion
    }
    #endregion
}
