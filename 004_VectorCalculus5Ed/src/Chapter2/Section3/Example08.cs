/*
 * Compares a numerical gradient of f(x,y) = e^(xy) + sin(xy) at (3,2) with the chain-rule result
 * (y·e^(xy) + y·cos(xy), x·e^(xy) + x·cos(xy)), printed on the following line.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section3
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
            ToLastType<double[], double> f = func; 

            double[] x = { 3.0, 2.0 };
            Gradient gf = new Gradient(f, x);
            gf.Compute();

            result = result + gf.Result[0] + "    ";
            result = result + gf.Result[1] + "\r\n";


            // At (3,2), xy = 6, so ∂f/∂x = 2e⁶ + 2cos 6 ≈ 806.86 + 1.92 ≈ 808.78, and ∂f/∂y = 3e⁶
            // + 3cos 6 ≈ 1213.17.
            result = result + (x[1] * Math.Exp(x[0] * x[1]) + x[1] * Math.Cos(x[0] * x[1])) + "    ";
            result = result + (x[0] * Math.Exp(x[0] * x[1]) + x[0] * Math.Cos(x[0] * x[1])) + "\r\n";
        }

        private double func(double[] x)
        {
            double f = Math.Exp(x[0] * x[1]) + Math.Sin(x[0] * x[1]); 

            return f;
        }
    }
}
