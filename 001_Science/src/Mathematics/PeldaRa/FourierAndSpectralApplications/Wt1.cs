/*
 * Runs a multilevel wavelet transform with daub4. The forward pass (isign ≥ 0) works on lengths n,
 * n/2, … down to 4. The inverse pass climbs 4, 8, … up to n. Arrays shorter than 4 are left
 * unchanged.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
    class Wt1
    {
        public Wt1()
        {
        }
        public void wt1(double[] a, ulong n, int isign)
        {
            Daub4 d4 = new Daub4();
            if (n < 4) return;
            if (isign >= 0)
            {
                for (ulong nn = n; nn >= 4; nn >>= 1) d4.daub4(a, nn, isign);
            }
            else
            {
                for (ulong nn = 4; nn <= n; nn <<= 1) d4.daub4(a, nn, isign);
            }
        }
    }
}
