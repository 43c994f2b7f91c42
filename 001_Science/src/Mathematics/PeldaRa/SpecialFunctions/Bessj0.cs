/*
 * Evaluates the function with a rational approximation for |x| below 8 and an amplitude-phase form
 * for larger |x|. Only |x| is used, so the result is the same for x and -x.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Bessj0
    {
        public Bessj0() { }

        public double bessj0(double x)
        {
            //Returns the Bessel function of the first kind.
            double ax, z, xx, y, ans, ans1, ans2;
            // Both branches use fixed-coefficient polynomials evaluated in nested Horner form.
            if ((ax = Math.Abs(x)) < 8.0)
            {
                y = x * x;
                // At x = 0, ans is 57568490574 / 57568490411, slightly above 1.
                ans1 = 57568490574.0 + y * (-13362590354.0 + y * (651619640.7 + y * (-11214424.18 + y * (77392.33017 +
                y * (-184.9052456)))));
                ans2 = 57568490411.0 + y * (1029532985.0 + y * (9494680.718 +
                y * (59272.64853 + y * (267.8532712 + y * 1.0))));
                ans = ans1 / ans2;
            }
            else
            {
                // z = 8 / |x| lies in (0, 1] on this branch.
                z = 8.0 / ax;
                y = z * z;
                xx = ax - 0.785398164;
                ans1 = 1.0 + y * (-0.1098628627e-2 + y * (0.2734510407e-4 + y * (-0.2073370639e-5 + y * 0.2093887211e-6)));
                ans2 = -0.1562499995e-1 + y * (0.1430488765e-3 + y * (-0.6911147651e-5 + y * (0.7621095161e-6 -
                y * 0.934935152e-7)));
                // Combines cosine and sine of the shifted argument, scaled by a factor that decays
                // with |x|.
                ans = Math.Sqrt(0.636619772 / ax) * (Math.Cos(xx) * ans1 - z * Math.Sin(xx) * ans2);
            }
            return ans;
        }
    }
}
