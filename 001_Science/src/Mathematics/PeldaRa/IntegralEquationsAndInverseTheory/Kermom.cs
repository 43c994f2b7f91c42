/*
 * Returns four moments w[0..3] as closed forms, where x comes from the X property and must be set
 * first. For y ≥ x, w[k] is the integral of t^k·√(t − x) from x to y. For y < x, the forms are
 * built around log(x − y).
 */
namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
    class Kermom
    {
        double x;
        public Kermom()
        {
        }
        public double X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }
        public double[] kermom(int m, double y)
        {
            double d, xh, x3, y2, x2;
            double[] w = new double[4];

            // Substituting d = y − x makes every term a power of √d. For example, x = 0 and y = 1
            // give 2/3, 2/5, 2/7 and 2/9. y equal to x gives zeros.
            if (y >= x)
            {
                d = y - x;
                xh = 2.0 * System.Math.Sqrt(d) * d;
                w[0] = xh / 3.0;
                w[1] = xh * (x / 3.0 + d / 5.0);
                w[2] = xh * ((x / 3.0 + 0.4 * d) * x + d * d / 7.0);
                w[3] = xh * (((x / 3.0 + 0.6 * d) * x + 3.0 * d * d / 7.0) * x + d * d * d / 9.0);
            }
            else
            {
                // Only reached when y < x, so d is positive and the logarithm is defined.
                x2 = x * x;
                x3 = x2 * x;
                y2 = y * y;
                d = x - y;
                w[0] = d * (System.Math.Log(d) - 1.0);
                w[1] = -0.25 * (3.0 * x + y - 2.0 * System.Math.Log(d) * (x + y)) * d;
                w[2] = (-11.0 * x3 + y * (6.0 * x2 + y * (3.0 * x + 2.0 * y)) +
                    6.0 * System.Math.Log(d) * (x3 - y * y2)) / 18.0;
                w[3] = (-25.0 * x2 * x2 + y * (12.0 * x3 + y * (6.0 * x2 + y * (4.0 * x + 3.0 * y))) +
                    12.0 * System.Math.Log(d) * (x2 * x2 - y2 * y2)) / 48.0;
            }
            return w;

        }
    }
}
