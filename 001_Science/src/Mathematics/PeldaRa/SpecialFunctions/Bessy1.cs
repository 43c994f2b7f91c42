/*
 * Evaluates Y1(x) by two fitted formulas split at x = 8. Below the split it uses a rational
 * function plus a term built from Bessj1 and a log. At and above it, it uses an amplitude and
 * phase form in 8/x.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Bessy1
    {
        public Bessy1()
        {

        }

        public double bessy1(double x)
        {
            // Returns the Bessel function Y1(x) for positive x.
            Bessj1 j = new Bessj1();
            double z, xx, y, ans,ans1;
            
            // At exactly 8.0 the second branch is taken.
            if (x < 8.0)
            {
                // Rational function approximation of Abramowitz and Stegun, Handbook of Mathematical Functions.
                y = x * x;
                ans1 = x * (-0.4900604943e13 + y * (0.1275274390e13
                            + y * (-0.5153438139e11 + y * (0.7349264551e9
                            + y * (-0.4237922726e7 + y * 0.8511937935e4)))));
                ans = 0.2499580570e14 + y * (0.4244419664e12
                        + y * (0.3733650367e10 + y * (0.2245904002e8
                        + y * (0.1020426050e6 + y * (0.3549632885e3 + y)))));
                // x must be positive here, since Math.Log has no real value for zero or below.
                ans = (ans1 / ans) + 0.636619772 * (j.bessj1(x) * Math.Log(x) - 1.0 / x);
            }
            else
            {
                // Here z = 8/x lies in (0, 1], so powers of y = z*z shrink fast; at x = 16, z =
                // 0.5 and y = 0.25.
                z = 8.0 / x;
                y = z * z;
                xx = x - 2.356194491;
                ans1 = 1.0 + y * (0.183105e-2 + y * (-0.3516396496e-4
                        + y * (0.2457520174e-5 + y * (-0.240337019e-6))));
                ans = 0.04687499995 + y * (-0.2002690873e-3
                        + y * (0.8449199096e-5 + y * (-0.88228987e-6
                        + y * 0.105787412e-6)));
                // The two series weight the sine and cosine of the shifted argument xx, and the
                // result is scaled by an amplitude that falls as 1/sqrt(x).
                ans = Math.Sqrt(0.636619772 / x) * (Math.Sin(xx) * ans1 + z * Math.Cos(xx) * ans);
            }
            return ans;
        }

 }
}
