/*
 * Integrates cos x · sin y over [0, π/2]². The IntegrationMultiD estimate is printed at the
 * object's starting NumberOfCall and again at 10,000,000.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter5.Section1
{
    public class Example04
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

            double[] low = new double[] { 0.0, 0.0 };
            double[] up = new double[] { Math.PI / 2, Math.PI / 2 };

            IntegrationMultiD intFunc = new IntegrationMultiD(func, low, up);
            intFunc.Compute();

            result += intFunc.BestEstimation.ToString() + "\r\n";

            intFunc.NumberOfCall = 10000000;
            intFunc.Compute();
            result += intFunc.BestEstimation.ToString() + "\r\n";
        }

        /// <summary>
        /// The integral separates into ∫cos x dx · ∫sin y dy, which over these bounds is 1 · 1 = 1.
        /// </summary>
        private double f(double[] x)
        {
            return Math.Cos(x[0]) * Math.Sin(x[1]);
        }
    }
}
