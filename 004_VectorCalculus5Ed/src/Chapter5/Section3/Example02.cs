/*
 * Measures the volume of the part of the box [-1, 1] × [0, 1] × [0, 1] where y - x + z ≤ 1, by
 * integrating a 0/1 indicator. It does this twice, the second time with ten million calls.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section3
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
            #region Multi-Variate Integration by Monte-Carlo Method
            IntegrationMultiD I = new IntegrationMultiD(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[]{-1, 0, 0}, new double[]{1, 1, 1});
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            I.NumberOfCall = (System.UInt64)10e6;
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            #endregion
        }
        private double func(double[] x)
        {
            // t ≤ 0 means y + z ≤ 1 + x. With s = 1 + x, the cross-section has area s²/2 for s ≤ 1
            // and 1 - (2 - s)²/2 for s ≥ 1. These integrate to 1/6 + 5/6 = 1, and t = 0 counts as
            // inside.
            double t = x[1] - x[0] + x[2] - 1;
            if (t > 0)
                return 0;
            else
                return 1;
        }
        #endregion
    }
}
