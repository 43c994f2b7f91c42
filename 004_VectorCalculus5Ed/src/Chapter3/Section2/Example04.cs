/*
 * Approximates f at (3.98, 5.97) with TaylorFormula expanded about (4, 6) using step dh. The exact
 * f there is printed underneath for comparison.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section2
{
    public class Example04
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> func =
                 new Function.ToLastType<double[], double>(f);

            double[] x0 = new double[] { 4.0, 6.0 };
            double[] dh = new double[] { -0.02, -0.03 };
            // value must equal x0 + dh for the comparison to mean anything. f(4,6) = 9/9 = 1, its
            // first-order terms add (2/3)(−0.02) + (−2/3)(−0.03) ≈ 0.0067, and the exact f(value)
            // = 2.98²/2.97² ≈ 1.0067.
            double[] value = new double[] { 3.98, 5.97 };

            TaylorFormula taylorF = new TaylorFormula(func, x0, dh);
            taylorF.Compute();
            result += taylorF.Result.ToString() + "\r\n";
            result += f(value).ToString() + "\r\n";
        }

        private double f(double[] x)
        {
            // Divides by (x1 − 3)², so f has no finite value at x1 = 3.
            return (x[0] - 1) * (x[0] - 1) / (x[1] - 3) / (x[1] - 3);
        }
    }
}
