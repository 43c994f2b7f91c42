/*
 * Integrates (x - 1)·sqrt(1 + e^(2y)) over the region below y = ln x for 1 ≤ x ≤ 2. It samples the
 * box [1, 2] × [0, ln 2] with a function that is zero above the curve, and appends two estimates
 * followed by a closed-form value.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section4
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
            IntegrationMultiD I = new IntegrationMultiD(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[] { 1, 0 }, new double[] { 2, Math.Log(2) });
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            I.NumberOfCall = (System.UInt64)10e6;
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            // Closed-form value for comparison; 0.1666… is 1/6.
            double E = 0.5 * (2*Math.Sqrt(5) - Math.Sqrt(2) + Math.Log((Math.Sqrt(5)+2)/(Math.Sqrt(2) +1))) - 0.16666666666666666*(Math.Pow(5, 1.5) - Math.Pow(2, 1.5));
            result += E.ToString() + "\r\n";
            #endregion
        }
        private double func(double[] x)
        {
            // Since ln 1 = 0 and ln 2 is the box height, the curve runs from the bottom-left
            // corner to the top-right one, and only the part on or below it counts.
            if (x[1] > Math.Log(x[0]))
                return 0;
            else
                return (x[0] - 1) * Math.Sqrt(1 + Math.Exp(2*x[1]));
        }
        #endregion
    }
}
