/*
 * Integrates z over the upper half of the unit ball. Inside the box [−1,1]×[−1,1]×[0,1], func is
 * zero outside the ball; Compute appends two estimates and then π/4.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter6.Section3
{
    public class Example05
    {
        private string result;
        public Example05()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double[], double>(func);
            double[] lower = { -1, -1, 0 };
            double[] upper = { 1, 1, 1 };
            IntegrationMultiD integrationMultiD = new IntegrationMultiD(f, lower, upper);
            integrationMultiD.Compute();
            this.result += integrationMultiD.BestEstimation.ToString() + "\r\n";
            integrationMultiD.NumberOfCall = 1000000;
            integrationMultiD.Compute();
            this.result += integrationMultiD.BestEstimation.ToString() + "\r\n";
            
            double expect = Math.PI / 4;
            this.result += expect.ToString() + "\r\n";
        }
        private double func(double[] x)
        {
            // Points with x²+y²+z² exactly 1 count as inside. The box holds the whole half-ball,
            // whose exact integral is ∫₀¹ z·π(1 − z²) dz = π/4.
            if (x[0] * x[0] + x[1] * x[1] + x[2] * x[2] > 1) return 0;
            else
                return x[2];
        }
    }
}
