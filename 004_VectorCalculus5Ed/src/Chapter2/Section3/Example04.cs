/*
 * Evaluates the partial derivatives of f(x, y) = ∛x · ∛y at the origin, first in x and then in y.
 * It reuses one PartialDerivative object and appends each result as its own line.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    /// <summary>
    /// Example 4 Cobb-Douglas production function   |   Chapter 2.3    |   Page 95.
    /// </summary>
    public class Example04
    {
        private string result;
        public Example04()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double[], double> nt = func;

            double[] zero = new double[2];
            zero[0] = 0;
            zero[1] = 0;

            Science.Mathematics.VectorCalculus.PartialDerivative partial = new Science.Mathematics.VectorCalculus.PartialDerivative(nt, zero);

            partial.WithRespectTo = 0;
            partial.Compute();
            result += partial.Result.ToString() + "\r\n";

            partial.WithRespectTo = 1;
            partial.Compute();
            result += partial.Result.ToString() + "\r\n";


        }

        private double func(double[] x)
        {
            // f is 0 whenever one coordinate is 0, e.g. f(h, 0) = 0, so both exact partials at the
            // origin are 0. Math.Pow returns NaN for a negative base with exponent 1/3.
            return Math.Pow(x[0], 1.0 / 3.0) * Math.Pow(x[1], 1d/3d);
        }
    }
}
