/*
 * Integrates f over the square [-1, 1]² with IntegrationMultiD, once as constructed and once with
 * NumberOfCall set to 1,000,000. It appends both estimates, followed by the exact value 2π.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;
using System;

namespace VectorCalculus5Ed.Chapter6.Section4
{
    public class Example02
    {
        string result;

        public Example02()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute() 
        {
            ToLastType<double[], double> func = new ToLastType<double[], double>(f);
            double[] a={-1,-1}, b={1,1};
            IntegrationMultiD im = new IntegrationMultiD(func, a, b);

            im.Compute();
            result += im.BestEstimation.ToString() + "\r\n";
            im.NumberOfCall = 1000000;
            im.Compute();
            result += im.BestEstimation.ToString() + "\r\n";
            double a1 = 2 * Math.PI;
            result += a1.ToString() + "\r\n";
        }

        private double f(double[] x)
        {
            // Points outside the unit disk contribute 0, so the integral over the square equals
            // the disk integral 2π ∫₀¹ r/√(1 - r²) dr = 2π. A point exactly on the circle takes
            // the else branch, divides by √0 and yields infinity.
            if (x[0] * x[0] + x[1] * x[1] > 1)
                return 0;  // if point is outside of unit circle
            else
                return 1 / Math.Sqrt(1 - x[0] * x[0] - x[1] * x[1]); // integrand
        }
    }
}
