/*
 * Passes funcf (from R² to R³) and funcg (from R² to R²) with the point (1, 1) to a ChainRule. It
 * computes the rule and appends the 3-by-2 Result row by row, with entries separated by four
 * spaces.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section5
{
    public class Example03
    {
        string result;

        public Example03()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double[]> dfu, dfx;
            ChainRule cr;

            dfu = funcf;
            dfx = funcg;
            // A 3-by-2 shape matches the derivative of funcf applied after funcg. Here funcg(1, 1)
            // = (2, 1), and funcf's Jacobian there, with rows (1, 1), (1, 0) and (0, 2), times
            // funcg's Jacobian diag(2, 2) gives rows (2, 2), (2, 0) and (0, 4).
            cr = new ChainRule(dfu, dfx, new double[] { 1, 1 });
            cr.Compute();
            result += cr.Result[0, 0].ToString() + "    ";
            result += cr.Result[0, 1].ToString() + "\r\n";
            result += cr.Result[1, 0].ToString() + "    ";
            result += cr.Result[1, 1].ToString() + "\r\n";
            result += cr.Result[2, 0].ToString() + "    ";
            result += cr.Result[2, 1].ToString() + "\r\n";
        }

        private double[] funcf(double[] u)
        {
            double[] v = new double[3];

            v[0] = u[0] + u[1];
            v[1] = u[0];
            v[2] = u[1] * u[1];
            return v;
        }

        private double[] funcg(double[] x)
        {
            double[] y = new double[2];

            y[0] = x[0] * x[0] + 1;
            y[1] = x[1] * x[1];
            return y;
        }
    }
}
