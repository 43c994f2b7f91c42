/*
 * Evaluates the function by one of two polynomial forms chosen at x = 2, with Bessi1 supplying a
 * term for the small-x branch.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Bessk1
    {

        public Bessk1() { }

        public double bessk1(double x)
        {
            Bessi1 x1 = new Bessi1();

            double ans;
            double y;
            // x = 2 falls in this branch with y = 1; x must be positive for Log and 1/x to be
            // finite.
            if (x <= 2.0)
            {
                y = x * x / 4.0;
                ans = (Math.Log(x / 2.0) * x1.bessi1(x)) + (1.0 / x) *
                (1.0 + y * (0.15443144 + y * (-0.67278579 +
                y * (-0.18156897 + y * (-0.01919402 +
                y * (-0.00110404 + y * (-0.00004686)))))));
            }
            else
            {
                // For x > 2, y = 2 / x is below 1 and the result is the polynomial scaled by
                // exp(-x)/sqrt(x).
                y = 2.0 / x;
                ans = Math.Exp(-x) / Math.Sqrt(x) *
                (1.25331414 + y * (0.23498619 + y * (-0.03655620 +
                y * (0.01504268 + y * (-0.00780353 +
                y * (0.00325614 + y * (-0.00068245)))))));
            }
            return ans;
        }
    }
}
