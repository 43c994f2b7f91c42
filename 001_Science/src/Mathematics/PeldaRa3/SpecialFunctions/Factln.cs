/*
 * Returns ln(n!) via Gammln, caching ln Γ(i+1) for i from 0 to NTOP−1 on the first call and
 * computing larger arguments directly.
 */
using System;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
    /// <summary>
    /// returns ln(n!)
    /// </summary>
    public class Factln
    {
        private double[] a;
        private bool init = true;
        private Gammln gam = new Gammln();
        private int NTOP = 2000;

        public Factln()
        {
            a = new double[NTOP];
        }

        public double factln(int n)
        {
            if (init)
            {
                init = false;
                for (int i = 0; i < NTOP; i++) a[i] = gam.gammln(i + 1.0);
            }
            if (n < 0)
                try
                {
                    throw new Exception();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("negative arg in factln", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            // Index n holds ln(n!) because Γ(n+1) = n!; for example a[3] = ln 6.
            if (n < NTOP) return a[n];
            else return gam.gammln(n + 1.0);
        }
    }

}
