/*
 * Evaluates an odd function of x in two ranges. Below |x| 8 it is x times a ratio of polynomials
 * in x², which gives 0 at x=0. At 8 and above, an amplitude falling like 1/√|x| multiplies a
 * cosine and sine combination of a shifted |x|, with coefficients that are polynomials in
 * (8/|x|)².
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Bessj1
    {
        public Bessj1()
        {
        }

        public double bessj1(double x)
        {
            double ax, z;
            double xx, y, ans, ans1, ans2;

            if ((ax = Math.Abs(x)) < 8.0) {
                y = x * x;

                ans1 = x * (72362614232.0 + y*(-7895059235.0 + y * (242396853.1
                    + y *(-2972611.439 + y * (15704.48260 + y *(-30.16036606))))));

                ans2 = 144725228442.0 +y *(2300535178.0 + y * (18583304.74
                    +y * (99447.43394 + y *(376.9991397 +y))));

                ans= ans1 /ans2;
             }
            else {
                z = 8.0 / ax;
                y = z * z;
                xx = ax - 2.356194491;

                ans1 = 1.0 + y * (0.183105e-2 + y * (-0.3516396496e-4
                    + y *(0.2457520174e-5 + y *(-0.240337019e-6))));

		        ans2 = 0.04687499995 + y * (-0.2002690873e-3 +y *(0.8449199096e-5
                    + y *(-0.88228987e-6 + y*(0.105787412e-6))));

		        ans = Math.Sqrt(0.636619772/ax) *(Math.Cos(xx) *ans1 -z *Math.Sin(xx)*ans2);
                // The large-argument form uses only |x|, so the sign of x is restored here to keep
                // the result odd.
                if (x < 0.0) ans = -ans;
             }
	        return ans;
        }
    }
}
