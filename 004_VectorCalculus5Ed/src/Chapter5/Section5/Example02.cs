/*
 * Integrates e^(x+y+z) over the unit cube twice, the second time after NumberOfCall is set to
 * 10000000, and appends both estimates followed by a fixed reference value.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section5
{
    public class Example02
    {
        private string result;

        public Example02() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double> sunc = new Function.ToLastType<double[], double>(func);
            double[] a = new double[] { 0.0, 0.0, 0.0 };
            double[] b = new double[] { 1.0, 1.0, 1.0 };
            Science.Mathematics.VectorCalculus.IntegrationMultiD example = new IntegrationMultiD(sunc, a, b);
            example.Compute();
            result += example.BestEstimation + "\r\n";
            example.NumberOfCall = 10000000;
            example.Compute();
            result += example.BestEstimation + "\r\n";
            result += 5.0732141117728515 + "\r\n";
        }

        private double func(double[] x)
        {
            // The integrand factors, so the exact integral is (∫₀¹eᵗdt)³ = (e - 1)³ ≈ 5.0732.
            return Math.Exp(x[0] + x[1] + x[2]);
        }
    }
}
