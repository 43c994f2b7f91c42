/*
 * Returns n! from a table seeded with 0! through 4! and extended by multiplication up to n; for
 * n=6 it adds 5·24=120, then 6·120=720. Above 32 it returns exp of gammln(n+1) instead. The table
 * is local, so every call rebuilds it. Negative n shows a message box.
 */
using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Factrl
    {
        public Factrl()
        {
        }

        public double factrl(int n)
        {
            Gammln gametruncate = new Gammln();
            int ntop = 4;
            double[] a = new double[33];

            a[0] = 1.0;
            a[1] = 1.0;
            a[2] = 2.0;
            a[3] = 6.0;
            a[4] = 24.0;

            if (n < 0)
            {
                try { throw new Exception(); }
                catch (Exception) { System.Windows.Forms.MessageBox.Show("Negative factorial in routine factrl", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
            }
            if (n > 32) return Math.Exp(gametruncate.gammln(n + 1.0));

            while (ntop < n)
            {
                int j = ntop++;
                a[ntop] = a[j] * ntop;
            }

            return a[n];
        }
    }
}
