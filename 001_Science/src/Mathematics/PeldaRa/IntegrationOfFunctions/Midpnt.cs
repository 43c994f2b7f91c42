/*
 * Integrates FUNC over [a,b] with the extended midpoint rule, tripling the number of points at
 * each stage. s keeps the last estimate between calls, so n must go 1, 2, 3, ... in order on the
 * same instance. Stage n adds 2*3^(n-2) new points and reuses the earlier ones.
 */
namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
    class Midpnt
    {
        private double s = 0.0;

        public Midpnt()
        {
        }

        public double midpnt(Function.DoubleToDouble FUNC, double a, double b, int n)
        {
            double del = 0.0, ddel, sum, tnm, x;
            int it, j;

            if (n == 1)
            {
                return (s = (b - a) * FUNC.Invoke(0.5 * (a + b)));
            }
            else
            {
                it = 1;
                for (j = 1; j < n - 1; j++)
                {
                    it *= 3;
                }
                tnm = it;
                // For n = 2, it = 1 and del = (b-a)/3. The new points are a+del/2 and a+5*del/2;
                // the midpoint of [a,b] came from stage 1.
                del = (b - a) / (3.0 * tnm);
                ddel = del + del;
                x = a + 0.5 * del;
                sum = 0.0;
                for (j = 1; j <= it; j++)
                {
                    sum += FUNC.Invoke(x);
                    x += ddel;
                    sum += FUNC.Invoke(x);
                    x += del;
                }
                // The old estimate covers the same grid at three times the spacing, so averaging
                // it with the new sum gives the rule on the finer grid.
                s = (s + (b - a) * sum / tnm) / 3.0;
                return s;
            }
        }
    }
}
