/*
 * Evaluates an even function of x with two polynomial fits. Below |x| 3.75 it uses a polynomial in
 * (x/3.75)², which gives exactly 1.0 at x=0. Above that it uses a polynomial in 3.75/|x|, scaled
 * by exp(|x|)/√|x|.
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Bessi0
    {
        public Bessi0()
        {
        }

        public double bessi0(double x)
        {
            double ax, ans, y;

            if ((ax = Math.Abs(x)) < 3.75)
            {
                y = x / 3.75;
                y *= y;
                ans = 1.0 + y * (3.5156229 + y * (3.0899424 + y * (1.2067492 + y * (0.2659732 + y * (0.360768e-1 + y * 0.45813e-2)))));
            }
            else
            {
                y = 3.75 / ax;
                ans = (Math.Exp(ax) / Math.Sqrt(ax)) *
                    (0.39894228 + y * (0.1328592e-1 + y * (0.225319e-2 + y * (-0.157565e-2 + y * (0.916281e-2 + y * (-0.2057706e-1 + y * (0.2635537e-1 + y * (-0.1647633e-1 + y * 0.392377e-2))))))));
            }

            return ans;
        }
    }
}
