/*
 * Estimates the integral of 1 - x over the unit square with a multi-dimensional integrator. It
 * first uses the integrator's own call count, then reruns the same object with ten million calls,
 * appending both estimates.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section1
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
            #region Multi-Variate Integration by Monte-Carlo Method
            IntegrationMultiD I = new IntegrationMultiD(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[] { 0, 0 }, new double[] { 1, 1 });
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            // 10e6 equals 1.0 × 10^7, so the second run uses ten million calls; the exact integral
            // is 1/2.
            I.NumberOfCall = (System.UInt64)10e6;
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            #endregion
        }
        private double func(double[] x)
        {
            return 1 - x[0];
        }
        #endregion
    }
}
