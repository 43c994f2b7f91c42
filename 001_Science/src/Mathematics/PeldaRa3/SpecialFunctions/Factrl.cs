/*
 * Returns n! as a double from a 171-entry table filled on the first call, with a[0] = 1 and a[i] =
 * i·a[i−1], so a[4] = 24.
 */
using System;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
    /// <summary>
    /// returns the value n! as a double precision floating point number
    /// </summary>
    public class Factrl
    {
        private bool init = true;
        private double[] a = new double[171];

        public Factrl()
        {
        }

        public double factrl(int n)
        {
            if (init)
            {
                init = false;
                a[0] = 1;
                for (int i = 1; i < 171; i++)
                    a[i] = i * a[i - 1];
            }
            // The range stops at 170 because 171! exceeds the largest double.
            if (n < 0 || n > 170)
                try
                {
                    throw new Exception();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("factrl out of range", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            return a[n];
        }
    }

}
