/*
 * Estimates the volume of the unit ball by integrating its 0/1 indicator over the cube [-1, 1]³.
 * It does this twice, then appends both estimates and the exact 4π/3.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section5
{
    public class Example04
    {
        #region Private Field(s)
        private String result;
        #endregion
        #region Constructor(s)
        public Example04()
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
            IntegrationMultiD I = new IntegrationMultiD(new Science.Mathematics.Function.ToLastType<double[], double>(func), new double[] { -1, -1, -1 }, new double[] { 1, 1, 1 });
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";
            I.NumberOfCall = (System.UInt64)10e6;
            I.Compute();
            result += I.BestEstimation.ToString() + "\r\n";

            // 4π/3 ≈ 4.18879; the cube's volume is 8, so about π/6 ≈ 52% of the samples land
            // inside.
            double i = 4 * Math.PI / 3;
            result += i.ToString() + "\r\n";
            #endregion
        }
        private double func(double[] x)
        {
            // Points on the sphere itself count as inside.
            if (x[0]*x[0] + x[1]*x[1] + x[2]*x[2] <= 1)
                return 1;
            else
                return 0;
        }
        #endregion
    }
}
