/*
 * Evaluates four second-order partial derivatives of a two-variable function at the point (1, 0)
 * and appends each result on its own line. A single derivative object is reused throughout. Each
 * pair of index properties is set just before its Compute call, and Result is read right after it.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section1
{
    public class Example01
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example01()
        {

        }
        #endregion

        #region Public Property
        public String Result
        {
            get { return result; }
        }
        #endregion

        #region Method(s)
        public void Compute()
        {
            #region Iterated Partial Derivative
            // Index 0 is the first variable and 1 the second. Worked by hand at (1, 0), the exact
            // values are 2 for (0, 0), 8 for (1, 1) and 5 for both mixed orders.
            IteratedPartialDerivative I = new IteratedPartialDerivative(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[] { 1, 0 });
            I.WithRespectToFirst = 0;
            I.WithRespectToSecond = 0;
            I.Compute();
            result += I.Result.ToString() + "\r\n";
            I.WithRespectToFirst = 1;
            I.WithRespectToSecond = 1;
            I.Compute();
            result += I.Result.ToString() + "\r\n";
            I.WithRespectToFirst = 0;
            I.WithRespectToSecond = 1;
            I.Compute();
            result += I.Result.ToString() + "\r\n";
            I.WithRespectToFirst = 1;
            I.WithRespectToSecond = 0;
            I.Compute();
            result += I.Result.ToString() + "\r\n";
            #endregion
        }
        /// <summary>
        /// f(x, y) = xy + (x + 2y)^2 is a polynomial, so both mixed partials equal 1 + 4 = 5
        /// everywhere.
        /// </summary>
        private double func(double[] x)
        {
            return x[0] * x[1] + (x[0] + 2 * x[1]) * (x[0] + 2 * x[1]);
        }
        #endregion
    }
}
