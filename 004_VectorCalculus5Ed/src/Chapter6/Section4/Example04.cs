/*
 * Estimates the integral of 1/√(x² + y²) over the unit disk by integrating, over the square [−1,
 * 1]², an integrand that is zero outside the disk. It runs once with the object's starting
 * NumberOfCall and once with 10⁶ calls, then appends the exact value 2π.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter6.Section4
{
    /// <summary>
    /// Example 4 An impossible integral  ( Monte Carlo method )  | Chapter 6.4    |   Page 438.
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
            double[] lowerBound = new double[]{ -1, -1 };
            double[] upperBound = new double[] { 1, 1 };
            Science.Mathematics.VectorCalculus.IntegrationMultiD integral
                    = new Science.Mathematics.VectorCalculus.IntegrationMultiD(nt, lowerBound, upperBound);
            integral.Compute();
            result += integral.BestEstimation.ToString() + "\r\n";
            integral.NumberOfCall = 1000000;
            integral.Compute();
            result += integral.BestEstimation.ToString() + "\r\n";

            double circleArea = 2d * Math.PI;
            result += circleArea.ToString() + "\r\n";
        }

        private double func(double[] x)
        {
            // Points with x² + y² exactly 1 are kept. At (0, 0) the division yields positive
            // infinity.
            if ( x[0] * x[0] + x[1] * x[1] > 1)
                return 0;
            return 1 / Math.Sqrt(x[0] * x[0] + x[1] * x[1]);
        }
    }
}
