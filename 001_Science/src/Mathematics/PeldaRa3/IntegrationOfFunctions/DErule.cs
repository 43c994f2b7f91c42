using System;

namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    /// <summary>
    /// Double-exponential quadrature on [a,b]: x = (a+b)/2 - (b-a)/2 tanh(sinh t), integrated by
    /// the trapezoid rule in t over [-hmax,hmax], refined one level per call of next(). func takes
    /// (x, del), del being the distance from x to the nearer endpoint, so that integrable
    /// singularities at the ends can be handled accurately.
    /// </summary>
    public class DErule
    {
        private int n;
        private double a, b, hmax, s;
        private Function.ToLastType<double, double, double> func;

        public DErule(Function.ToLastType<double, double, double> funcc, double aa, double bb, double hmaxx)
        {
            func = funcc;
            a = aa;
            b = bb;
            hmax = hmaxx;
            n = 0;
        }

        public double next()
        {
            double del, fact, q, sum, t, twoh;
            int it, j;
            n++;
            if (n == 1)
            {
                // Only t = 0 (the midpoint) with step hmax; the end terms are negligible.
                fact = 0.25;
                return s = hmax * 2.0 * (b - a) * fact * func(0.5 * (b + a), 0.5 * (b - a));
            }
            else
            {
                for (it = 1, j = 1; j < n - 1; j++) it <<= 1;
                twoh = hmax / it;
                t = 0.5 * twoh;
                sum = 0.0;
                // New points at +t and -t; dx/dt = 2(b-a) q/(1+q)^2 cosh t with q = exp(-2 sinh t).
                for (j = 0; j < it; j++)
                {
                    q = Math.Exp(-2.0 * Math.Sinh(t));
                    del = (b - a) * q / (1.0 + q);
                    fact = q / ((1.0 + q) * (1.0 + q)) * Math.Cosh(t);
                    sum += fact * (func(a + del, del) + func(b - del, del));
                    t += twoh;
                }
                return s = 0.5 * s + (b - a) * twoh * sum;
            }
        }
    }
}
