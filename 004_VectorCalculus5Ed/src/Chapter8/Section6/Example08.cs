/*
 * Integrates x+z over a Volume built from corner arrays a and b and a boundary function, then
 * prints the numerical result above the expected value 1.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section6
{
    public class Example08
    {
        private string result;


        public Example08()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double, double, double, double> function = dxdydz;

            ToLastType<double[], double> boundaryFunctions = volume;
            // A new double[3] is zero-filled, so the lower corner is the origin.
            double[] a = new double[3];
            double[] b =  { 1.0, 1.0, 1.0 };
            Volume v = new Volume(a, b, boundaryFunctions);


            IntegralOf3Form integrate = new IntegralOf3Form(function, v);
            integrate.Compute();

            result = result + integrate.Result + "\r\n";
            result = result + (1.0) + "\r\n";
        }

        /// <summary>
        /// A constant −1 at every point; the expected value 1 equals ∫(x+z) over the whole unit
        /// cube (1/2 + 1/2).
        /// </summary>
        private double volume(double[] x)
        {
            return -1.0;
        }

        private double dxdydz(double x, double y, double z)
        {
            return x + z;
        }
    }
}
