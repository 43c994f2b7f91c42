/*
 * Builds one PartialDerivative of func = x²y + y³ at the point (1, 6) and computes it twice, first
 * with WithRespectTo set to 0 and then to 1, reading Result after each call. It then appends the
 * exact partials 2xy = 12 and x² + 3y² = 109 so the two pairs can be compared.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    public class Example01
    {
        string result;

        public Example01()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> fu = func;
            double[] f = new double[2];
            PartialDerivative pd;

            f[0] = 1;
            f[1] = 6;
            pd = new PartialDerivative(fu, f);
            pd.WithRespectTo = 0;
            pd.Compute();
            result += pd.Result.ToString() + "\r\n";
            pd.WithRespectTo = 1;
            pd.Compute();
            result += pd.Result.ToString() + "\r\n";
            result += (2 * f[0] * f[1]).ToString() + "\r\n";
            result += (f[0] * f[0] + 3 * f[1] * f[1]).ToString() + "\r\n";
        }

        private double func(double[] x)
        {
            return x[0] * x[0] * x[1] + x[1] * x[1] * x[1];
        }
    }
}
