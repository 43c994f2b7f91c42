/*
 * Computes the square root of the n-digit base-256 number v, whose digits are held in a char
 * array, into w. A double approximation of 1/sqrt(v) is taken from the leading digits and spread
 * into u. The estimate is then refined with products from mpmul and the Mpops calls. The
 * refinement ends when the correction factor x equals one to working precision, and w is then set
 * to u times v.
 */
using Mpmul = Science.Mathematics.PeldaRa3.LessNumericalAlgorithms.Mpmul;
using System;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    class Mpsqrt
    {
        private int MF = 3;
        /// <summary>
        /// BI is 1/256, the weight of one base-256 digit.
        /// </summary>
        private double BI = 0.00390625;

        public Mpsqrt()
        {
        }

        public void mpsqrt(char[] w, char[] u, char[] v, int n, int m)
        {
            Mpops objMpops = new Mpops();
            Mpmul objMpmul = new Mpmul();

            int i;
            int mm;
            int ir, it;
            double f1;
            double t1;
            // r and x have 2n places, room for the full product of two n-digit numbers.
            char[] r = new char[n << 1];
            char[] x = new char[n << 1];

            mm = Math.Min(m, MF);
            t1 = v[mm - 1];
            // Horner's rule over at most MF = 3 leading digits: t1 = v[0] + v[1]/256 + v[2]/256^2.
            for (ir = mm - 1; ir >= 1; ir--)
            {
                t1 = t1 * BI + v[ir - 1];
            }
            f1 = 1.0 / Math.Sqrt(t1);
            // The double f1 is split into base-256 digits. The integer part goes into u[0] and the
            // fraction is scaled by 256 for each further digit.
            for (ir = 1; ir <= n; ir++)
            {
                it = (int)f1;
                u[ir - 1] = (char)it;
                f1 = 256.0 * (f1 - it);
            }
            // Each pass builds x from u*u*v. When any digit from x[1] to x[n-2] is nonzero, u is
            // multiplied by x and the loop repeats.
            for (; ; )
            {
                objMpmul.mpmul(r, u, u, n, n);
                objMpops.mplsh(r, n);
                objMpmul.mpmul(x, r, v, n, Math.Min(m, n));
                objMpops.mplsh(x, n);
                objMpops.mpneg(x, n);
                x[0] = (char)(x[0] - 253);
                objMpops.mpsdv(x, x, n, 2);
                it = objMpops.Remainder;
                for (ir = 2; ir < n; ir++)
                {
                    if (x[ir - 1] != 0)
                    {
                        objMpmul.mpmul(r, x, u, n, n);
                        objMpops.mpmov2(u, r, n);
                        break;
                    }
                }
                // ir reaches n only when no digit of x differed, so u has converged and u*v is the
                // root.
                if (ir >= n)
                {
                    objMpmul.mpmul(r, u, v, n, Math.Min(m, n));
                    objMpops.mpmov2(w, r, n);
                    return;
                }
            }
        }
    }
}
