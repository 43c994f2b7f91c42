/*
 * Finds the tangent vector of the path in func at t = 2, appends its components, and then appends
 * the hand-derived derivative for comparison.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example07
    {
        private string result;
        public Example07()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double, double[]>(func);
            Path path = new Path(f);
            TangentVector tangentVector = new TangentVector(path, 2);
            tangentVector.Find();
            for (int i = 0; i < tangentVector.Result.Length; i++)
            {
                this.result += tangentVector.Result[i].ToString() + "\t  ";
            }
            result += "\r\n";

            // Differentiating (t − sin t, 1 − cos t) gives (1 − cos t, sin t); at t = 2 that is
            // about 1.416 and 0.909.
            this.result += (1 - Math.Cos(2)).ToString() + "\t  ";
            this.result += Math.Sin(2).ToString() + "\r\n";
        }
        private double[] func(double t)
        {
            double[] v = new double[2];
            v[0] = t - Math.Sin(t);
            v[1] = 1 - Math.Cos(t);
            return v;
        }
    }
}
