/*
 * Computes the sine transform of y in place. It builds an auxiliary array with a sine recurrence,
 * runs Realft on it, and unpacks the result with a running sum into the odd slots. Loops use
 * 1-based j with j - 1 as the array index.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.FastFourierTransform
{
    // Статья http://numerical.recipes/whp/Notes/sinft.pdf

    class Sinft
    {
        public Sinft() { }

        //Calculates the sine transform of a set of N real-valued data points stored in array y[1..n]
        //Note the 1/2 weight on the first element.
        public void sinft(double[] y, ulong n)
        {
            Realft realft = new Realft();

            ulong j, n2 = (n + 2);
            double sum, y1, y2, theta, wi = 0.0, wpi, wpr, wr = 1.0, wr1;

            // Angle step of the recurrence; with n = 4 the first loop runs for j = 2 and 3.
            theta = 3.14159265358979 / (double)n;
            wr1 = Math.Sin(0.5 * theta);
            wpr = -2.0 * wr1 * wr1;
            wpi = Math.Sin(theta);
            // The first point is forced to zero whatever was passed in.
            y[0] = 0.0;
            for (j = 2; j <= (n >> 1) + 1; j++)
            {
                // Rotates (wr, wi) by theta using wpr and wpi instead of calling Sin and Cos on
                // every pass; wr1 keeps the old wr for the wi update.
                wr = (wr1 = wr) * wpr - wi * wpi + wr;
                wi = wi * wpr + wr1 * wpi + wi;
                y1 = wi * (y[j - 1] + y[n2 - j - 1]);
                y2 = 0.5 * (y[j - 1] - y[n2 - j - 1]);
                y[j - 1] = y1 + y2;
                y[n2 - j - 1] = y1 - y2;
            }
            realft.realft(y, n, 1);
            y[0] *= 0.5;

            sum = y[1] = 0.0;
            // Even slots receive the next value, and odd slots receive the running sum of the
            // values that were in the even slots.
            for (j = 1; j <= n - 1; j += 2)
            {
                sum += y[j - 1];
                y[j - 1] = y[j];
                y[j] = sum;
            }
        }
    }
}
