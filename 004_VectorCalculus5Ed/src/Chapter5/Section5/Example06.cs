/*
 * Finds a volume by integrating an indicator function over the box [0,1]×[0,1]×[0,2]. It prints
 * estimates at two NumberOfCall settings, then the exact 2/3.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter5.Section5
{
    public class Example06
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

            lower = new double[] { 0.0, 0.0, 0.0 };
            upper = new double[] { 1.0, 1.0, 2 };

           
            IntegrationMultiD intFunc = new IntegrationMultiD(func, lower, upper);
            intFunc.Compute();

            result += intFunc.BestEstimation.ToString() + "\r\n";
            intFunc.NumberOfCall = 10000000;
            intFunc.Compute();
            result += intFunc.BestEstimation.ToString() + "\r\n";

            double exactVal = 2.0 / 3.0;

            result += exactVal.ToString() + "\r\n";
        }

        /// <summary>
        /// Returns 1 only where y ≤ x and x² + y² ≤ z, boundaries included. Since x² + y² ≤ 2
        /// throughout the box, the volume is ∫∫ of (2 − x² − y²) over 0 ≤ y ≤ x ≤ 1, which is 1 −
        /// 1/4 − 1/12 = 2/3.
        /// </summary>
        private double f(double[] x)
        {
            if (x[1] > x[0])
                return 0.0;

            else if (x[0] * x[0] + x[1] *x[1] > x[2])
                return 0.0;

            else
                return 1.0;
        }
    }
}
