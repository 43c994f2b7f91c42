using System;
using System.Linq;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.FourierAndSpectralApplications
{
    /// <summary>
    /// Spread moves a zero-dimensional periodic point in node i about the continuous position x
    /// in an array of length N of continuous indices, placing a macroweight into the
    /// one-dimensional array yy.
    /// </summary>
    public class Spread
    {
        public Spread()
        {
        }
        /// <summary>
        /// Method Spread Pt. 2
        /// </summary>
        /// <param name="y">Point</param>
        /// <param name="yy">One dimensional array</param>
        /// <param name="x">Continuous position</param>
        /// <param name="m">Number of neighbouring points</param>
        public void spread(double y, double[] yy, double x, int m)
        {
            int j, nden;
            int n = yy.Length;
            int[] fac = { 0, 1, 1, 2, 6, 24, 120, 720, 5040, 40320, 362880 };
            // fac holds factorials only up to 9!. A message is shown and execution continues.
            if (m > 10)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("factorial table too small in spread", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            int ix = (int)x;
            // An integral x adds the whole weight to one slot. x is 1-based, so slot ix-1 is used.
            if (x == (double)ix) yy[ix - 1] += y;
            else
            {
                // A window of m points centred near x, clamped to lie within yy.
                int ilo = Math.Min(Math.Max((int)(x - 0.5 * (double)(m)), 0), n - m);
                int ihi = ilo + m;
                nden = fac[m];
                double dum = x - ilo - 1;
                // dum is the product of (x - node) over the window. It is shared by every Lagrange
                // weight.
                for (j = ilo + 1; j < ihi; j++) dum *= (x - j - 1);
                yy[ihi - 1] += y * dum / (nden * (x - ihi));
                for (j = ihi - 1; j > ilo; j--)
                {
                    // Updates the denominator for the next node from the previous one. The integer
                    // division is exact because the values are factorial products.
                    nden = (nden / (j - ilo)) * (j - ihi);
                    yy[j - 1] += y * dum / (nden * (x - j));
                }
            }
        }
    }
}
