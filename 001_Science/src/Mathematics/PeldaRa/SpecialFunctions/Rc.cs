/*
 * Computes Carlson's degenerate elliptic integral R_C(x, y) by duplication. Each pass moves xt and
 * yt toward each other until their relative spread is within ERRTOL. A short series in s then
 * gives the result. Invalid arguments show a message, but the computation still runs.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Rc
    {
        double ERRTOL = 4.0e-02;
        double TINY = 1.69e-38;
        double BIG = 3.0e+37;
        double COMP1 = 1.72e+19;
        double COMP2 = 1.028196e-02;
        double THIRD = 1.0 / 3.0;
        double C1 = 3.0 / 10.0;
        double C2 = 1.0 / 7.0;
        double C3 = 3.0 / 8.0;
        double C4 = 9.0 / 22.0;
        public Rc()
        {
        }
        public double rc(double x, double y)
        {
            if (x < 0.0 || y == 0.0 || (x + Math.Abs(y)) < TINY || (x + Math.Abs(y)) > BIG ||
                    (y < -COMP1 && x > 0.0 && x < COMP2))
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("invalid arguments in rc",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            double alamb, ave, s, w, xt, yt;
            // For negative y the arguments change to x − y and −y, with the factor w = √x/√(x −
            // y).
            if (y > 0.0)
            {
                xt = x;
                yt = y;
                w = 1.0;
            }
            else
            {
                xt = x - y;
                yt = -y;
                w = Math.Sqrt(x) / Math.Sqrt(xt);
            }
            do
            {
                // Each pass sets both values to a quarter of (value + alamb), which shrinks their
                // gap. s measures yt against the weighted mean (xt + 2yt)/3.
                alamb = 2.0 * Math.Sqrt(xt) * Math.Sqrt(yt) + yt;
                xt = 0.25 * (xt + alamb);
                yt = 0.25 * (yt + alamb);
                ave = THIRD * (xt + yt + yt);
                s = (yt - ave) / ave;
            } while (Math.Abs(s) > ERRTOL);

            // For x = y = 1, alamb is 3, xt and yt stay 1, s is 0, and the result is 1.
            return w * (1.0 + s * s * (C1 + s * (C2 + s * (C3 + s * C4)))) / Math.Sqrt(ave);
        }
    }
}
