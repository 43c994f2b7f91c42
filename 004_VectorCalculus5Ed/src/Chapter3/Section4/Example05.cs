/*
 * Runs LagrangeMultiplierMethod on x + y + z subject to the two equality constraints returned by
 * gfunc. It then prints the three coordinates of the critical point and the two multipliers the
 * object reports. Compute must run before CriticalPoint and LagrangeMultiplier are read.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section4
{
    public class Example05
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

            Function.ToLastType<double[], double[]> gf =
                        new Function.ToLastType<double[], double[]>(gfunc);

            double[] Lambda = new double[] { 1.0, 1.0, 2.0 };
            double[] x0 = new double[] { 0.1, 0.4 };

            LagrangeMultiplierMethod lagrange = new LagrangeMultiplierMethod(func, gf, Lambda, x0);

            lagrange.Compute();

            result += lagrange.CriticalPoint[0].ToString() + "\r\n";
            result += lagrange.CriticalPoint[1].ToString() + "\r\n";
            result += lagrange.CriticalPoint[2].ToString() + "\r\n";
            result += lagrange.LagrangeMultiplier[0].ToString() + "\r\n";
            result += lagrange.LagrangeMultiplier[1].ToString() + "\r\n";
        }

        private double f(double[] x)
        {
            return x[0] + x[1] + x[2];
        }

        /// <summary>
        /// Returns both constraint values, each of which is zero on the feasible set: x² + y² = 2
        /// and x + z = 1. Solving ∇f = λ1∇g1 + λ2∇g2 by hand gives λ2 = 1 and x = 0, hence y = ±√2,
        /// z = 1 and λ1 = ±1/(2√2).
        /// </summary>
        private double[] gfunc(double[] x)
        {
            double[] val = new double[2];
            val[0] = x[0] * x[0] + x[1] * x[1] - 2;
            val[1] = x[0] + x[2] - 1;
            return val;
        }
    }
}
