/*
 * Builds the Hessian of x0² − 2x0x1 + 2x1² at the origin with step h. It prints Result, a
 * hand-computed quadratic form in h, and the matrix entries row by row.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section3
{
    public class Example06
    {
        string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> f =
                                    new Function.ToLastType<double[], double>(func);

            double[] y = new double[2] { 0, 0 };
            double[] h = new double[2] { 0.01, 0.03 };

            Hessian hessArg = new Hessian(f, y, h);
            hessArg.Compute();
            result += hessArg.Result.ToString() + "\r\n";

            // Here H = [[2,−2],[−2,4]], so ½·hᵀHh = h0² − 2h0h1 + 2h1² = 0.0001 − 0.0006 + 0.0018
            // = 0.0013. Because f is quadratic with f(0) = 0, this also equals f(h).
            result += (h[0] * h[0] - 2 * h[0] * h[1] + 2 * h[1] * h[1]).ToString() + "\r\n";
            result += hessArg.Matrix[0, 0].ToString() + "   ";
            result += hessArg.Matrix[0, 1].ToString() + "\r\n";
            result += hessArg.Matrix[1, 0].ToString() + "   ";
            result += hessArg.Matrix[1, 1].ToString() + "\r\n";
        }

        private double func(double[] x)
        {
            return x[0] * x[0] - 2 * x[0] * x[1] + 2 * x[1] * x[1];
        }
    }
}
