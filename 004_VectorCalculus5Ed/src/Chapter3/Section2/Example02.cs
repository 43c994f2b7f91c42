/*
 * Computes the Taylor approximation of e^x cos y about the origin, evaluated at (0.01, 0.03). It
 * appends that value beside the second-order polynomial worked out by hand, for comparison.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section2
{
    public class Example02
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example02()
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
            #region Taylor Formula
            double[] x = new double[2]{0.01, 0.03};
            // new double[2] is the zero vector, so the expansion point is the origin and x is the
            // evaluation point.
            TaylorFormula T = new TaylorFormula(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[2], x);
            T.Compute();
            result += T.Result.ToString() + "\r\n";
            // At this point, 1 + x + x²/2 - y²/2 is 1 + 0.01 + 0.00005 - 0.00045 = 1.0096.
            result += (1 + x[0] + x[0] * x[0] / 2 - x[1] * x[1] / 2).ToString() + "\r\n";
            #endregion
        }
        private double func(double[] x)
        {
            return Math.Exp(x[0]) * Math.Cos(x[1]);
        }
        #endregion
    }
}
