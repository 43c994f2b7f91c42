/*
 * Evaluates ∬ xy by a change of variables. func maps each (u, v) in [0, 1] × [−2, 0] through funcT
 * and multiplies xy there by the absolute Jacobian determinant from jac, and IntegrationMultiD
 * integrates that product over the rectangle.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter6.Section2
{
    /// <summary>
    /// Example 3 Change of variables in a double integral    |   Chapter 6.2    |   Page 417.
    /// </summary>
    public class Example03
    {
        private string result;
        public Example03()
        { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Function.ToLastType<double[], double> nt = func;
            double[] lowerBound = new double[]{ 0, -2 };
            double[] upperBound = new double[] { 1, 0 };
            Science.Mathematics.VectorCalculus.IntegrationMultiD integral
                    = new Science.Mathematics.VectorCalculus.IntegrationMultiD(nt, lowerBound, upperBound);
            integral.Compute();

            result += integral.BestEstimation.ToString() + "\r\n";
        }

        private double func(double[] u)
        {
            // At (0.5, −1), funcT gives (1.5, 2), funcxy gives 3 and the determinant is 1, so the
            // integrand is 3.
            return Math.Abs(jac(u)) * funcxy(funcT(u));
        }
        private double[] funcT(double[] u)
        {
            double[] x = new double[2];
            x[0] = u[0] - u[1];
            x[1] = 2 * u[0] - u[1];

            return x;
        }
        /// <summary>
        /// funcT's Jacobian matrix is [[1, −1], [2, −1]], so the determinant is 1 everywhere and
        /// the integral equals ∫∫(2u² − 3uv + v²) = 4/3 + 3 + 8/3 = 7.
        /// </summary>
        private double jac(double[] u)
        {
            // A separate array is passed, so the sample array u is not the one handed to
            // JacobianDeterminant.
            double[] tx = new double[2];
            tx[0] = u[0];
            tx[1] = u[1];
            Function.ToLastType<double[], double[]> nt = funcT;
            Science.Mathematics.VectorCalculus.JacobianDeterminant jacd
                    = new Science.Mathematics.VectorCalculus.JacobianDeterminant(nt, tx);
            jacd.Compute();

            return jacd.Result;
        }
        private double funcxy(double[] x)
        {
            return x[0] * x[1];
        }
    }
}
