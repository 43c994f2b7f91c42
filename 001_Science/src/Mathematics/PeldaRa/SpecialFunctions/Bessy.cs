/*
 * Returns the value of order n at x by upward recurrence. It starts from the values that bessy0
 * and bessy1 return. Each step applies Y(j+1) = (2j/x)·Y(j) − Y(j−1). For n < 2 a message is
 * shown, the loop does not run, and the bessy1 value is returned.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Bessy
    {
        public Bessy()
        {
        }
        public double bessy(int n, double x)
        {
            Bessy0 by0 = new Bessy0();
            Bessy1 by1 = new Bessy1();
            int j;
            double by, bym, byp, tox;

            if (n < 2)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Index n less than 2 in bessy",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // tox is 2/x, so x = 0 makes it infinite.
            tox = 2.0 / x;
            by = by1.bessy1(x);
            bym = by0.bessy0(x);
            for (j = 1; j < n; j++)
            {
                // With n = 2 there is one step, giving (2/x)·bessy1 − bessy0.
                byp = j * tox * by - bym;
                bym = by;
                by = byp;
            }
            return by;
        }
    }
}
