/*
 * Integrates (1 + x)·y·e^z over the cube [1,2]³ and appends three lines: the estimate from the
 * default settings, the estimate after 1000000 calls, and the exact value.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter6.Section3
{
    public class Example04
    {
        private string result;
        public Example04()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double[], double>(func);
            double [] lower = { 1, 1, 1 };
            double[] upper = { 2, 2, 2 };
            IntegrationMultiD integrationMultiD = new IntegrationMultiD(f, lower, upper);
            integrationMultiD.Compute();
            this.result += integrationMultiD.BestEstimation.ToString() + "\r\n";
            // The same object is reused, and only NumberOfCall changes before the second Compute.
            integrationMultiD.NumberOfCall = 1000000;
            integrationMultiD.Compute();
            this.result += integrationMultiD.BestEstimation.ToString() + "\r\n";
            // The integrand separates into factors: 2.5 · 1.5 · (e² − e) = 3.75 · 4.6708 ≈
            // 17.5154.
            double expect = 17.515403514268513;
            this.result += expect.ToString() + "\r\n";
        }
        private double func(double[] x)
        {
            return (1 + x[0]) * Math.Exp(x[2]) * x[1];
        }
    }
}
