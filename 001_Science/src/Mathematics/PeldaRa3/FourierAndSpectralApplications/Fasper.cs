/*
 * Computes a Lomb-style periodogram of unevenly sampled data (times x, values y) in roughly n log
 * n time. It spreads each sample onto two regular grids (the mean-removed values, and unit weights
 * at doubled positions) and transforms both with a real FFT. Each frequency's power is then formed
 * from the two transforms. Frequencies go into px and powers into py; nout, jmax and prob report
 * the count, the peak's index and the peak's false-alarm probability.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.FourierAndSpectralApplications
{
    /// <summary>
    /// Fast algorithm to find out extirpate periodic composition in unevenly sampled data points.
    /// </summary>
    public class Fasper
    {
        private int nout, jmax;
        private double prob;

        public Fasper()
        {
        }

        public int Nout
        {
            get { return nout; }
        }

        public int Jmax
        {
            get { return jmax; }
        }

        public double Probability
        {
            get { return prob; }
        }

        /// <summary>
        /// Method Fasper
        /// </summary>
        /// <param name="x">Sampling times</param>
        /// <param name="y">Values</param>
        /// <param name="px">Angular</param>
        /// <param name="py">Spectrum</param>
        public void fasper(double[] x, double[] y, double ofac, double hifac, double[] px, double[] py)
        {
            const int MACC = 4;
            double ave, ax, ext, fac, hypot, hc2wt, cwt, hs2wt, sdw;
            double sum, som, swtau;
            double var;
            int j;
            StatisticalDescriptionOfData.Avevar avevartop = new StatisticalDescriptionOfData.Avevar();
            FastFourierTransform.Realft realfttop = new FastFourierTransform.Realft();
            Spread spreadtop = new Spread();

            int n = x.Length;                                    //New: number of sampled points 
            // Example: n=100, ofac=4, hifac=1 gives nfreqt=1600, so nfreq doubles from 64 to 2048,
            // nd=4096 and nout=200.
            int nfreqt = System.Convert.ToInt32(ofac * hifac * n * MACC);//New: big length, ex. 4*NumP1   
            int nfreq = 64;
            while (nfreq < nfreqt) nfreq <<= 1;                  //New: 2n length
            nout = System.Convert.ToInt32(0.5 * ofac * hifac * n);
            int nd = nfreq << 1;             					 //New: don't want a*n^2, only a*nlogn


            if (px.Length < nout)
            {
                px = new double[nout];
                py = new double[nout];
            }
            avevartop.avevar(y);
            ave = avevartop.Average;
            var = avevartop.Variance;
            // Zero variance only shows a message box; execution continues.
            if (var == 0)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("zero variance in fasper", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            double xmax, xmin;
            // The time span xdif scales the grid; it must be non-zero.
            xmax = xmin = x[0];
            for (j = 1; j < n; j++)
            {
                if (x[j] < xmin) xmin = x[j];
                if (x[j] > xmax) xmax = x[j];
            }
            double xdif = xmax - xmin;
            double[] wk1 = new double[nd];
            double[] wk2 = new double[nd];
            // With this factor the nd grid cells cover ofac times the sampled span.
            fac = nd / (xdif * ofac);
            ext = nd;
            for (j = 0; j < n; j++)
            {
                // Each position is wrapped into [0, nd). wkmid takes twice the unincremented
                // position, is wrapped, and then both are shifted by one because spread takes
                // 1-based positions.
                ax = (x[j] - xmin) * fac;
                while (ax >= ext) ax -= ext;     					//New: 0 <= ax(0 ~ 2n)
                var wkmid = 2 * ax++;
                while (wkmid >= ext) wkmid -= ext;     				//New: 0 <= wkmid(0 ~ 2n)
                wkmid++;
                spreadtop.spread(y[j] - ave, wk1, ax, MACC);   			//New: yy_(2n)
                spreadtop.spread(1.0, wk2, wkmid, MACC);   			//New: yy_(2n)
            }

            realfttop.realft(wk1, 1);          //New: yy_(n+1:2n) = complex_fft[wk1_(0:2n-1)]=Hk_(1:n+1), |Hk|^2=Pk, Px=Xs/sum_(j=1 to n){(x_j-ave)^2} 
            realfttop.realft(wk2, 1);
            var wfac = 1.0 / (xdif * ofac);
            var hypo = -1.0;
            // Each frequency reads the pair at indices j-1 and j. Starting at j=3 skips the first
            // pair, and the step of 2 moves one frequency per pass.
            j = 3;								//New: yy_(n+1) -> yy_(0)
            for (int i = 0; i < nout; i++, j += 2)
            {
                // The unit-weight transform gives the cosine and sine of twice the phase offset.
                // Half-angle formulas turn these into cwt and swtau, and sum and n-sum are the
                // cosine-squared and sine-squared totals.
                hypot = System.Math.Sqrt(wk2[j - 1] * wk2[j - 1] + wk2[j] * wk2[j]);
                hc2wt = 0.5 * wk2[j - 1] / hypot;
                hs2wt = 0.5 * wk2[j] / hypot;
                cwt = System.Math.Sqrt(0.5 + hc2wt);
                swtau = System.Math.Sign(hs2wt) * System.Math.Sqrt(0.5 - hc2wt);			//Eq. (12) of SBJM
                sum = 0.5 * n + hc2wt * wk2[j - 1] + hs2wt * wk2[j];
                som = (cwt * wk1[j - 1] + swtau * wk1[j]) * (cwt * wk1[j - 1] + swtau * wk1[j]) / sum;
                sdw = (cwt * wk1[j] - swtau * wk1[j - 1]) * (cwt * wk1[j] - swtau * wk1[j - 1]) / (n - sum);
                // Writing results into wk1 and wk2 at index i is allowed because i always stays
                // below j-1=2i+2, which this and later passes still read.
                px[i] = wk1[i] = (i + 1) * wfac;
                py[i] = wk2[i] = (som + sdw) / (2.0 * var);
                // hypo tracks the highest power so far and jmax its index i.
                if (wk2[i] > hypo) hypo = wk2[jmax = ((i + 1)) - 1];
            }

            // Example: peak power 10, nout=200, ofac=4 gives ext=100, ax≈4.54e-5 and prob≈4.54e-3,
            // which is kept. Only values above 0.01 switch to the exact 1-(1-ax)^ext form.
            ax = System.Math.Exp(-hypo);
            ext = 2.0 * nout / ofac;
            prob = ext * ax;
            if (prob > 0.01) prob = 1.0 - System.Math.Pow(1.0 - ax, ext);
        }
    }
}
