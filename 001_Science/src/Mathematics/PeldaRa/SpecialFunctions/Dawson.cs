/*
 * Evaluates an odd function of x in two ranges. For |x| below 0.2 it uses a short series in x².
 * Otherwise it sums NMAX terms around the even multiple of H nearest |x|, weighted by c[1..NMAX],
 * which the first call fills once.
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Dawson
    {
        int NMAX = 6, init = 0;
        double H = 0.4;
        double A1 = 2.0 / 3.0;
        double A2 = 0.4;
        double A3 = 2.0 / 7.0;
        double[] c = new double[7];
        public Dawson()
        {
        }

        public double dawson(double x)
        {
            int i;

            double xx, y, d1, d2, sum;

            // init makes the exp table a one-time cost per instance; c[0] is never used.
            if (init == 0)
            {
                init = 1;
                for (i = 1; i <= NMAX; i++) c[i] = Math.Exp(-((2.0 * i - 1.0) * H) * ((2.0 * i - 1.0) * H));
            }

            if (Math.Abs(x) < 0.2)
            {
                xx = x * x;
                y = x * (1.0 - A1 * xx * (1.0 - A2 * xx * (1.0 - A3 * xx)));
            }
            else
            {
                double xa = Math.Abs(x);
                // n0 is the even multiple of H nearest |x|. For x=1.0, 0.5·2.5+0.5=1.75 truncates
                // to 1, so n0=2 and xp=0.2.
                int n0 = 2 * (int)(0.5 * xa / H + 0.5);

                double xp = xa - n0 * H;

                double e11 = Math.Exp(2.0 * xp * H), e2 = e11 * e11;
                d1 = n0 + 1.0;
                d2 = d1 - 2.0;
                sum = 0.0;

                for (i = 1; i <= NMAX; i++, d1 += 2.0, d2 -= 2.0, e11 *= e2)
                    sum += c[i] * (e11 / d1 + 1.0 / (d2 * e11));

                y = 0.5641895835 * Math.Exp(-xp * xp) * Math.Sign(x) * sum;
            }
            return y;
        }
    }
}
