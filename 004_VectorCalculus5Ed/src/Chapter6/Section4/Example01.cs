/*
 * Integrates f over the unit square with IntegrationMultiD, once as constructed and once with
 * NumberOfCall set to 1,000,000. It appends both estimates, followed by the exact value.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter6.Section4
{
    public class Example01
    {
        string result;

        public Example01()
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
            double[] a={0,0}, b={1,1};
            IntegrationMultiD im = new IntegrationMultiD(func, a, b);

            im.Compute();
            result += im.BestEstimation.ToString() + "\r\n";
            im.NumberOfCall = 1000000;
            im.Compute();
            result += im.BestEstimation.ToString() + "\r\n";
            // The exact value: the integral of x^(-1/3) from 0 to 1 is 3/2 in each variable, and
            // 3/2 · 3/2 = 2.25.
            double a1 = 2.25;
            result += a1.ToString() + "\r\n";
        }

        private double f(double[] x)
        {
            // On either axis the product is 0, so Pow returns 0 and 1/0 becomes positive infinity
            // in double arithmetic.
            return 1 / System.Math.Pow(x[0] * x[1], 1.0 / 3); // integrand
        }
    }
}
