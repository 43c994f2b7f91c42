/*
 * Numerically evaluates the gradient of f(x,y,z) = x·e^y at (3,2,0) and prints it on one line,
 * with the exact gradient (e^y, x·e^y, 0) on the next for comparison.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    public class Example07
    {
        private string result;


        public Example07()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double> f = func; 

            double[] x = { 3.0, 2.0 , 0.0};
            Gradient gf = new Gradient(f, x);
            gf.Compute();

            result = result + gf.Result[0] + "    ";
            result = result + gf.Result[1] + "    ";
            result = result + gf.Result[2] + "\r\n";


            // Exact values at (3,2,0) are e² ≈ 7.389, 3e² ≈ 22.167, and 0 because f does not
            // depend on z.
            result = result + Math.Exp(x[1]) + "    ";
            result = result + (x[0] * Math.Exp(x[1])) + "    ";
            result = result + (0.0) + "\r\n";
        }

        /// <summary>
        /// Reads only x[0] and x[1]; x[2] is present but has no effect on the value.
        /// </summary>
        private double func(double[] x)
        {
            double f = x[0] * Math.Exp(x[1]); 

            return f;
        }
    }
}
