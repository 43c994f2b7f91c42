/*
 * Computes a numerical Hessian of f(x,y) = x²+y²−x−y+1 at (0.5,0.5) with steps (0.01,0.03) and
 * prints its Result and its 2×2 matrix. It then prints f at that point and at two points on the
 * unit circle, reusing the x0 array for each.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section3
{
    public class Example10
    {
        private string result;


        public Example10()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double> f = func;
            double[] x0 = { 0.5, 0.5 };
            double[] dx = { 0.01, 0.03 };
            Hessian h0 = new Hessian(f, x0, dx);
            h0.Compute();
            result = result + h0.Result + "\r\n";
            // The exact Hessian is the constant [[2,0],[0,2]], so the printed entries should be
            // close to these.
            result = result + h0.Matrix[0, 0] + "   " + h0.Matrix[0, 1] + "\r\n";
            result = result + h0.Matrix[1, 0] + "   " + h0.Matrix[1, 1] + "\r\n";
            // f(0.5,0.5) = 0.25+0.25−0.5−0.5+1 = 0.5, the minimum, because the gradient (2x−1,
            // 2y−1) vanishes there.
            result = result + func(x0) + "\r\n";

            double angle = Math.PI / 4.0;
            // At π/4, x = y = √2/2, so f = 1 − √2 + 1 ≈ 0.586.
            x0[0] = Math.Sin(angle);
            x0[1] = Math.Cos(angle);
            result = result + func(x0) + "\r\n";

            angle = 5.0 * Math.PI / 4.0;
            // At 5π/4, x = y = −√2/2, so f = 1 + √2 + 1 ≈ 3.414.
            x0[0] = Math.Sin(angle);
            x0[1] = Math.Cos(angle);
            result = result + func(x0) + "\r\n";
         }

        private double func(double[] x)
        {
            return x[0] * x[0] + x[1] * x[1] - x[0] - x[1] + 1.0;
        }
    }
}
