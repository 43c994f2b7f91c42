/*
 * Computes the gradient of f(x, y, z) = x²y² + y + 1 − z at (0, 0, 1), scales it to a unit vector,
 * and appends its three components, followed by 1/√2 for comparison.
 */
using System;
using Function = Science.Mathematics.Function;
using Vector = Science.Mathematics.VectorCalculus.Vector;

namespace VectorCalculus5Ed.Chapter2.Section6
{
    /// <summary>
    /// Example 7 Direction of zero change and maximum change   |   Chapter 2.6    |   Page 120.
    /// </summary>
    public class Example07
    {
        private string result;
        public Example07()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double[], double> nt = func;
            double[] points = new double[3];
            // The first two entries keep their default 0, so the point is (0, 0, 1), where f is 0.
            points[2] = 1;
            Science.Mathematics.VectorCalculus.Gradient gra = new Science.Mathematics.VectorCalculus.Gradient(nt, points);
            gra.Compute();
            Vector vector = new Vector(gra.Result);
            // The gradient (2xy², 2x²y + 1, −1) is (0, 1, −1) here, with length √2, giving the
            // unit vector (0, 0.7071, −0.7071).
            Science.Mathematics.VectorCalculus.UnitVector unit = new Science.Mathematics.VectorCalculus.UnitVector(vector);

            result += unit[0] + "  " + unit[1] + "  " + unit[2] + "\r\n";
            result += (1d / Math.Sqrt(2d)).ToString() + "\r\n";
        }
        private double func(double[] x)
        {
            return x[0] * x[0] * x[1] * x[1] + x[1] + 1 - x[2];
        }
    }
}
