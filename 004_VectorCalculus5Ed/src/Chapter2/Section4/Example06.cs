/*
 * Finds the tangent vector of the helix in func at t = π/2 and appends its components on one
 * tab-separated line.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example06
    {
        private string result;
        public Example06()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double, double[]>(func);
            Path path = new Path(f);
            TangentVector tangentVector = new TangentVector(path, Math.PI/2);
            tangentVector.Find();
            for (int i = 0; i < tangentVector.Result.Length; i++)
            {
                this.result += tangentVector.Result[i].ToString() + "\t  ";
            }
            result += "\r\n";
        }
        /// <summary>
        /// The derivative is (−sin t, cos t, 1), so at π/2 the expected vector is (−1, 0, 1), with
        /// the middle entry only near zero after rounding.
        /// </summary>
        private double[] func(double t)
        {
            double[] u = new double[3];
            u[0] = Math.Cos(t);
            u[1] = Math.Sin(t);
            u[2] = t;
            return u;
        }
    }
}
