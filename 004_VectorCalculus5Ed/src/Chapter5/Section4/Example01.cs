/*
 * Integrates over the box [0, 5]² an integrand that is zero outside the quarter disk x² + y² ≤ 25.
 * It runs IntegrationMultiD twice, the second time with NumberOfCall set to 10000000, and appends
 * both estimates and the exact 250/3.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section4
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double> sunc = new Function.ToLastType<double[], double>(func);
            double[] a = new double[] { 0.0, 0.0 };
            double[] b = new double[] { 5.0, 5.0 };
            Science.Mathematics.VectorCalculus.IntegrationMultiD example = new IntegrationMultiD(sunc, a, b);
            example.Compute();
            result += example.BestEstimation + "\r\n";
            example.NumberOfCall = 10000000;
            example.Compute();
            result += example.BestEstimation + "\r\n"; 
            result += (250.0/3.0) + "\r\n";
        }

        private double func(double[] x)
        {
            double a = Math.Sqrt(25 - x[0] * x[0]);
            // Beyond y = √(25 - x²) the point is outside the disk. Inside it, ∫₀⁵(25 - y²)dy = 125
            // - 125/3 = 250/3 ≈ 83.33. Because x stays in [0, 5], 25 - x² is never negative.
            if (x[1] > a) return 0.0;
            return Math.Sqrt(25 - x[1] * x[1]);
        }
    }
}
