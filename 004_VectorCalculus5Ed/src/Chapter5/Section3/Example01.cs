/*
 * Integrates y x³ + cos x over the triangle 0 ≤ y ≤ x ≤ π/2. It does so by integrating over the
 * enclosing square a function that is zero outside the triangle. The estimate runs twice, the
 * second time with ten million calls, and both are appended next to the exact value.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section3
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
            IntegrationMultiD I = new IntegrationMultiD(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[] { 0, 0 }, new double[] { Math.PI / 2, Math.PI / 2 });
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            I.NumberOfCall = (System.UInt64)10e6;
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            // The inner integral in y from 0 to x gives x^5/2 + x cos x; over 0..π/2 that is
            // (π/2)^6/12 + π/2 - 1 = π^6/768 + π/2 - 1.
            double E = Math.Pow(Math.PI, 6) / 768 + Math.PI / 2 - 1;
            result += E.ToString() + "\r\n";
            #endregion
        }
        private double func(double[] x)
        {
            // Points on the diagonal y = x are kept, so the cut leaves the triangle together with
            // its edge.
            if (x[1] > x[0])
                return 0;
            else
                return x[1] * x[0] * x[0] * x[0] + Math.Cos(x[0]);
        }
        #endregion
    }

}
