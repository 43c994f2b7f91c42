/*
 * Integrates y(x³ − 12x) over [−2,1]×[0,1]. The estimate is printed at the starting NumberOfCall
 * and again at 10,000,000.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter5.Section2
{
    public class Example03
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> func =
                        new Function.ToLastType<double[], double>(f);

            double[] lower;
            double[] upper;

            lower = new double[] { -2.0, 0.0 };
            upper = new double[] { 1.0, 1.0 };

            IntegrationMultiD intFunc = new IntegrationMultiD(func, lower, upper);
            intFunc.Compute();

            result += intFunc.BestEstimation.ToString() + "\r\n";
            intFunc.NumberOfCall = 10000000;
            intFunc.Compute();
            result += intFunc.BestEstimation.ToString() + "\r\n";
        }

        /// <summary>
        /// The y integral gives ½. x⁴/4 − 6x² runs from −20 at x = −2 to −5.75 at x = 1, so the
        /// exact value is ½ · 14.25 = 7.125.
        /// </summary>
        private double f(double[] x)
        {
            return x[1] * (x[0] * x[0] * x[0] - 12 * x[0]);
        }
    }
}
