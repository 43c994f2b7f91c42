/*
 * Turns the Chebyshev coefficients c[0..n-1] of a function on (a,b) into the coefficients cint of
 * its integral, scaling each term by (b-a)/4; n must be at least 2.
 */
namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
    class Chint
    {
        public Chint()
        { }
        public void chint(double a, double b, double[] c, double[] cint, int n)
        {
            int j;
            double sum = 0.0, fac = 1.0, con;
            con = 0.25 * (b - a);
            for (j = 1; j <= n - 2; j++)
            {
                cint[j] = con * (c[j - 1] - c[j + 1]) / j;
                sum += fac * cint[j];
                fac = -fac;
            }
            cint[n - 1] = con * c[n - 2] / (n - 1);
            sum += fac * cint[n - 1];
            // cint[0] is twice the alternating sum, so the integral series is zero at the lower
            // end a.
            cint[0] = 2.0 * sum;
        }
    }
}
