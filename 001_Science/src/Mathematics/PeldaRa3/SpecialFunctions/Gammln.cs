/*
 * Computes ln Γ(xx) for positive xx from a leading logarithmic term plus a fixed 14-term series,
 * so large arguments give a finite logarithm where Γ itself would overflow.
 */
using System;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
    /// <summary>
    /// returns the value ln[Γ(xx)] for xx > 0.
    /// </summary>
    public class Gammln
    {
        public Gammln()
        {
        }

        public double gammln(double xx)
        {
            int j;
            double x, y, tmp, ser;
            double[] cof = { 57.15623566586292, -59.59796035547549, 14.136097974741746, -0.4919138160976202, 3.399464998481189e-5, 4.652362892704858e-5, -9.837447530487956e-5, 0.0001580887032249125,
                             -0.00021026444172410488, 0.00021743961811521265, -0.0001643181065367639, 8.441822398385275e-5, -2.6190838401581408e-5, 3.6899182659531625e-6 };

            if (xx <= 0)
                try
                {
                    throw new Exception();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("bad arg in gammln", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            y = x = xx;
            tmp = x + 5.2421875;
            // tmp holds (x + 0.5)·ln(t) − t, where t is x shifted by a fixed constant.
            tmp = (x + 0.5) * Math.Log(tmp) - tmp;
            ser = 0.9999999999999971;
            // y starts at x and is pre-incremented, so term j divides cof[j] by x + j + 1.
            for (j = 0; j < 14; j++)
                ser += cof[j] / ++y;
            // Dividing by x inside the logarithm uses Γ(x) = Γ(x+1)/x.
            return tmp + Math.Log(2.5066282746310007 * ser / x);
        }
    }

}
