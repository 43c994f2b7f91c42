/*
 * Integrates t over the square [0, π]² with IntegrationMultiD, first as constructed and then with
 * NumberOfCall set to 10,000,000. Each BestEstimation is divided by π² and appended.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;
using System;

namespace VectorCalculus5Ed.Chapter6.Section3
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
            ToLastType<double[], double> func = new ToLastType<double[], double>(t);
            double[] a = { 0, 0 }, b = { Math.PI, Math.PI };
            IntegrationMultiD im = new IntegrationMultiD(func, a, b);

            im.Compute();
            // Dividing by π twice gives the mean over a square of area π². The exact mean is π/4 +
            // (cos 2π² - 1)/(8π³), about 0.784.
            double a1 = im.BestEstimation / Math.PI / Math.PI;
            result += a1.ToString() + "\r\n";
            im.NumberOfCall = 10000000;
            im.Compute();
            double a2 = im.BestEstimation / Math.PI / Math.PI;
            result += a2.ToString() + "\r\n";
        }
        
        // integrand
        private double t(double[] x)
        {
            return x[0] * Math.Sin(x[0] * x[1]) * Math.Sin(x[0] * x[1]);
        }
    }
}
