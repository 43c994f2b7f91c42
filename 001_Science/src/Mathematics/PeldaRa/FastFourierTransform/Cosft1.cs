/*
 * Computes the cosine transform of the n+1 samples y[0..n] in place. The data are first folded
 * into n values, weighted with sines of multiples of theta = pi/n. Those values go to realft, and
 * the result is then unpacked. The odd coefficients are rebuilt from sum by a running total. For
 * example, with n = 8 the folding loop runs for j = 2..4.
 */
using System;

namespace Science.Mathematics.PeldaRa.FastFourierTransform
{
    class Cosft1
    {
        public Cosft1()
        {
        }

        public void cosft1(double[] y, ulong n)
        {
            Realft objRealft = new Realft();
            ulong j;
            double sum;
            double y1;
            double y2;
            double theta, wi = 0.0, wpi;
            double wpr;
            double wr = 1.0;
            double wtemp;
            theta = 3.141592653589793 / (int)n;
            double wtemp1 = Math.Sin(0.5 * theta);
            // wpr equals cos(theta)-1 and wpi equals sin(theta). The recurrence therefore advances
            // wr and wi to the cosine and sine of (j-1)*theta without calling the trig functions
            // each time.
            wpr = -2.0 * wtemp1 * wtemp1;
            wpi = Math.Sin(theta);
            // sum collects the term that realft's output leaves out; it seeds the odd
            // coefficients.
            sum = 0.5 * (y[0] - y[n]);
            y[0] = 0.5 * (y[0] + y[n]);
            ulong n2 = n + 2;
            for (j = 2; j <= (n >> 1); j++)
            {
                wr = (wtemp1 = wr) * wpr - wi * wpi + wr;
                wi = wi * wpr + wtemp1 * wpi + wi;
                // Elements j-1 and n+1-j are paired from both ends, so one pass over half the
                // array folds it all.
                y1 = 0.5 * (y[j - 1] + y[n2 - j - 1]);
                y2 = (y[j - 1] - y[n2 - j - 1]);
                y[j - 1] = y1 - wi * y2;
                y[n2 - j - 1] = y1 + wi * y2;
                sum += (wr * y2);
            }
            objRealft.realft(y, n, 1);
            // realft's second slot is moved to y[n] and replaced by sum.
            y[n] = y[1];
            y[1] = sum;
            // Each odd position becomes the running sum of the earlier ones, turning the
            // differences realft gives into the odd coefficients.
            for (j = 4; j <= n; j += 2)
            {
                sum += y[j - 1];
                y[j - 1] = sum;
            }
        }
    }
}
