/*
 * Passes funcf and funcg, both maps from R² to R², to a ChainRule at the origin, computes it and
 * appends the 2-by-2 Result row by row.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section5
{
    public class Example05
    {
        string result;

        public Example05()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double[]> dfu, dfx;
            ChainRule cr;

            dfu = funcf;
            dfx = funcg;
            // new double[2] is zero-filled, so the point is (0, 0) and funcg(0, 0) = (1, 0).
            // funcf's Jacobian there, with rows (2, 0) and (e, e), times funcg's Jacobian, with
            // rows (0, 0) and (1, -1), gives rows (0, 0) and (e, -e).
            cr = new ChainRule(dfu, dfx, new double[2]);
            cr.Compute();
            result += cr.Result[0, 0].ToString() + "    ";
            result += cr.Result[0, 1].ToString() + "\r\n";
            result += cr.Result[1, 0].ToString() + "    ";
            result += cr.Result[1, 1].ToString() + "\r\n";
        }

        private double[] funcf(double[] u)
        {
            double[] v = new double[2];

            v[0] = Math.Cos(u[1]) + u[0] * u[0];
            v[1] = Math.Exp(u[0] + u[1]);
            return v;
        }

        private double[] funcg(double[] x)
        {
            double[] y = new double[2];

            y[0] = Math.Exp(x[0] * x[0]);
            y[1] = x[0] - Math.Sin(x[1]);
            return y;
        }
    }
}
