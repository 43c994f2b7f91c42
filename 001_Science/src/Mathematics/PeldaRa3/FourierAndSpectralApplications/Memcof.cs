namespace Science.Mathematics.PeldaRa3.FourierAndSpectralApplications
{
    using Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations;
    using System;
   using System.Windows.Forms;
    #region Memcof Class Definition
    /// <summary>
    /// Computes prediction method coefficients from a set of real time series values.
    /// Implements Burg's method as described in §13.6.
    /// </summary>
    public class Memcof
    {
        // output
        private double xms;
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Memcof"/> class.
        /// </summary>
        public Memcof()
        {
        }
        #endregion
        #region Methods and Properties
        /// <summary>
        /// ms is the mean square discrepancy of the data.
        /// </summary>
        public double MeanSquareDiscrepancy
        {
            get { return xms; }
        }
        /// <summary>
        /// Given an array data[0..n-1], this routine returns m linear prediction filter coefficients d[0..m-1].
        /// n is the size of the data array and m is the size of the d array.
        /// </summary>
        /// <param name="data">Input data.</param>
        /// <param name="d">Prediction method coefficients</param>
        public void memcof(double[] data, double[] d)
        {
            int k, j, i;
            int n = data.Length;
            int m = d.Length;
            double p = 0.0;
            double[] wk1 = new double[n], wk2 = new double[n],
                wkm = new double[n];
            for (j = 0; j < n; j++)
                p += data[j] * data[j];
            // xms starts as the mean square of the data and is scaled by (1-d²) at each order.
            xms = p / n;
            // wk1 holds data[0..n-2] (the forward errors) and wk2 holds data[1..n-1] (the backward
            // errors). This needs n ≥ 2.
            wk1[0] = data[0];
            wk2[n - 2] = data[n - 1];
            for (j = 1; j < n - 1; j++)
            {
                wk1[j] = data[j];
                wk2[j - 1] = data[j];
            }
            k = 1;
            for (; k <= m; k++)
            {
                double num = 0.0;
                double denom = 0.0;
                for (j = 0; j < n - k; j++)
                {
                    num += wk1[j] * wk2[j];
                    denom += wk1[j] * wk1[j] + wk2[j] * wk2[j];
                }
                // This is Burg's reflection coefficient, 2Σ(f·b)/Σ(f²+b²), which always lies in
                // [-1,1].
                d[k - 1] = 2.0 * num / denom;
                xms *= 1.0 - d[k - 1] * d[k - 1];
                for (i = 0; i < k - 1; i++)
                    d[i] = wkm[i] - d[k - 1] * wkm[k - i - 2];
                // The normal exit is here after order m. If m is 0 the loop does not run and the
                // message is shown.
                if (k == m) return;
                for (i = 0; i < k; i++)
                    wkm[i] = d[i];
                for (j = 0; j < n - k - 1; j++)
                {
                    // The forward and backward errors are updated in place, and their length
                    // shrinks by one each order.
                    wk1[j] -= wkm[k - 1] * wk2[j];
                    wk2[j] = wk2[j + 1] - wkm[k - 1] * wk1[j + 1];
                }
            }
            try
            {
                throw new System.Exception();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("never get here in memcof.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
    }

    /// <summary>
    /// Given the linear prediction coefficients d[0..m-1], finds the roots of the characteristic polynomial with zroots,
    /// reflects any root outside the unit circle to inside it, and rebuilds the coefficients.
    /// </summary>
    public class Fixrts
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Fixrts"/> class.
        /// </summary>
        public Fixrts()
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Given the complex roots of a polynomial of order n, fixrts reproduces the polynomial and, in
        /// doing so, reflects any roots that were outside the unit circle inside it. The method of construction insures that
        /// the reflected roots (if any) occur as complex-conjugate pairs.
        /// The routine also overwrites its output array with the coefficients, which should be real to round-off error.
        /// </summary>
        /// <param name="d">The roots are reflected to lie within the unit cirlce.</param>
        public void fixrts(double[] d)
        {
            Complex zer = new Complex(0.0, 0.0);
            Complex one = new Complex(1.0, 0.0);
            Zroots obj = new Zroots();
            int j, i;
            int m = d.Length;
            // rt is the monic polynomial z^m - d[0]z^{m-1} - ... - d[m-1], with its coefficients
            // stored lowest first.
            Complex[] rt = new Complex[m + 1];
            Complex[] roots = new Complex[m];
            rt[m] = one;
            for (i = m - 1; i >= 0; i--)
                rt[i] = new Complex(-d[m - i - 1], 0.0);
            obj.zroots(rt,roots, true);
            for (i = 1; i <= m; i++)
                if (roots[i - 1].Abs > 1.0)
                    roots[i - 1] = 1.0 / Complex.Conjugate(roots[i - 1]);
            rt[0] = zer - roots[0];
            rt[1] = one;
            // The monic polynomial is rebuilt by multiplying in (z - root) for each root in turn.
            for (i = 2; i <= m; i++)
            {
                rt[i] = one;
                for (j = i; j >= 2; j--)
                    rt[j - 1] = rt[j - 2] - roots[i - 1] * rt[j - 1];
                rt[0] = zer - roots[i - 1] * rt[0];
            }
            for (i = 0; i <= m - 1; i++)
                d[m - i - 1] = -rt[i].Real;
        }
        #endregion
    }

    /// <summary>
    /// Given an array data[0..n-1], and given the complex vector of m linear prediction coef-
    /// ficients d[0..m-1], this routine applies equation (13.6.11) to predict the next nfut data
    /// points, which it returns in the array future[0..nfut-1].
    /// </summary>
    public class Predic
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Predic"/> class.
        /// </summary>
        public Predic()
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Given an array data[0..n-1], and given the complex vector of m linear prediction coefficients d[0..m-1],
        /// this routine applies equation (13.6.11) to predict the next nfut data points, which it returns in the array future[0..nfut-1].
        /// </summary>
        /// <param name="data">Input data.</param>
        /// <param name="d">Prediction method coefficients.</param>
        /// <param name="future">The next nfut datas len(future).</param>
        public void predic(double[] data, double[] d, double[] future)
        {
            int k, j;
            int n = data.Length;
            int m = d.Length;
            int nfut = future.Length;
            double sum, discrp;
            double[] reg = new double[m];
            // reg[0] holds the newest sample. This needs n ≥ m.
            for (j = 0; j < m; j++)
                reg[j] = data[n - 1 - j];
            for (j = 0; j < nfut; j++)
            {
                discrp = 0.0;
                sum = discrp;
                for (k = 0; k < m; k++) sum += d[k] * reg[k];
                for (k = m - 1; k > 0; k--) reg[k] = reg[k - 1];
                // Each prediction is fed back as the newest value, so the later forecasts build on
                // earlier ones.
                future[j] = reg[0] = sum;
            }
        }
        #endregion
    }

    /// <summary>
    /// Given m, the number of coefficients, and d[0..m-1], the normalized coefficients. Returns the
    /// evaluated spectrum at frequency fdt.
    /// </summary>
    public class Evlmem
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Evlmem"/> class.
        /// </summary>
        public Evlmem()
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Given m, the number of coefficients, and d[0..m-1], the normalized coefficients. Returns the
        /// evaluated spectrum at frequency fdt.
        /// </summary>
        /// <param name="fdt">The frequency.</param>
        /// <param name="d">Prediction method normalized coefficients.</param>
        /// <param name="xms">Mean-square discrepancy.</param>
        /// <returns>power spectrum estimation.</returns>
        public double evlmem(double fdt, double[] d, double xms)
        {
            int i;
            int m = d.Length;
            double sumi, sumr, wr, wi, cdt, sdt, wr_temp;
            sumr = 1.0;
            sumi = 0.0;
            wr = 1.0;
            wi = 0.0;
            // fdt is the frequency in cycles per sample, and the powers of e^{i2πfdt} are built by
            // rotation.
            cdt = System.Math.Cos(6.28318530717959 * fdt);
            sdt = System.Math.Sin(6.28318530717959 * fdt);
            for (i = 0; i < m; i++)
            {
                wr_temp = wr; wr = wr * cdt - wi * sdt;
                wi = wi * cdt + wr_temp * sdt;
                sumr -= d[i] * wr; sumi -= d[i] * wi;
            }
            // The result is P = xms / |1 - Σ d_k e^{ik·2πfdt}|².
            return xms / (sumr * sumr + sumi * sumi);
        }
        #endregion
    }
    #endregion
}
