/*
 * Finds the x-coordinate of the centroid of the unit square weighted by e^(x+y). It takes the
 * ratio of two integrals from one IntegrationMultiD object: first of func, then of func1 after
 * Function is swapped.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter6.Section3
{
    /// <summary>
    /// Example 3 Estimating an integral   |   Chapter 6.3    |   Page 424.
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
            // Both lower bounds default to 0, so the region is [0, 1] × [0, 1].
            double[] lowerBound = new double[2];
            double[] upperBound = new double[]{ 1, 1 };
            Science.Mathematics.VectorCalculus.IntegrationMultiD integral =
                new Science.Mathematics.VectorCalculus.IntegrationMultiD(nt, lowerBound, upperBound);
            integral.NumberOfCall = (ulong)(1e6d);
            integral.Compute();
            double integralResult = integral.BestEstimation;

            nt = func1;
            integral.Function = nt;
            integral.Compute();
            double integralX = integral.BestEstimation;

            // Exactly, the integrals are (e − 1)² and e − 1, so xBar = 1/(e − 1) ≈ 0.582.
            double xBar = integralX / integralResult;

            result += xBar.ToString() + "\r\n";
        }

        private double func(double[] x)
        {
            return Math.Exp(x[0] + x[1]);
        }
        private double func1(double[] x)
        {
            return x[0] * Math.Exp(x[0] + x[1]);
        }
    }
}
