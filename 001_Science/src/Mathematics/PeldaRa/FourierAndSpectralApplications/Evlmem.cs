/*
 * Returns xms / |1 − Σ d[i]·e^{i(i+1)θ}|² with θ = 2π·fdt, a power spectrum value at frequency fdt
 * built from the m coefficients in d.
 */
using System;
namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
    class Evlmem
    {
        public Evlmem()
        {
        }
        public double evlmem(double fdt, double[] d, int m, double xms)
        {
            int i;
            double sumr = 1.0, sumi = 0.0;
            double wr = 1.0, wi = 0.0;
            double wpr, wpi, wtemp, theta;
            theta = 6.28318530717959 * fdt;
            wpr = System.Math.Cos(theta);
            wpi = System.Math.Sin(theta);
            for (i = 0; i < m; i++)
            {
                // Rotates (wr,wi) by θ on each pass, using the cosine and sine computed once. With
                // fdt = 0.25, θ = π/2 and w steps through i, −1, −i, 1.
                wr = (wtemp = wr) * wpr - wi * wpi;
                wi = wi * wpr + wtemp * wpi;
                sumr -= d[i] * wr;
                sumi -= d[i] * wi;
            }
            return (xms / (sumr * sumr + sumi * sumi));
        }
    }
}
