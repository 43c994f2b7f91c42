/*
 * Integrates (x + 2y + 3z)² over [0, 1] × [-0.5, 0] × [0, 1/3] with IntegrationMultiD, once as
 * constructed and once after NumberOfCall is set to 10000000, and appends both estimates and 1/12.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter5.Section5
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double> sunc = new Function.ToLastType<double[], double>(func);
            double[] a = new double[] { 0.0, -0.5, 0.0 };
            double[] b = new double[] { 1.0, 0.0, 1.0/3.0 };
            Science.Mathematics.VectorCalculus.IntegrationMultiD example = new IntegrationMultiD(sunc, a, b);
            example.Compute();
            result += example.BestEstimation + "\r\n";
            example.NumberOfCall = 10000000;
            example.Compute();
            result += example.BestEstimation + "\r\n"; 
            result += (1.0/12.0) + "\r\n";
        }

        private double func(double[] x)
        {
            // With u = x, v = 2y and w = 3z each range has length 1 and the volume factor is 1/6.
            // The mean of (u + v + w)² is 0.5² + 3/12 = 0.5, so the integral is 0.5/6 = 1/12.
            return (x[0]+2*x[1]+3*x[2])*(x[0]+2*x[1]+3*x[2]);
        }
    }
}
