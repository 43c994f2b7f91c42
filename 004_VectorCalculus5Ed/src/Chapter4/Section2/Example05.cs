/*
 * Computes the length of a four-component path for t from 0 to π and appends it beside the exact
 * value √5·π.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter4.Section2
{
    public class Example05
    {
        private string result;
        public Example05()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var p = new Function.ToLastType<double, double[]>(func);
            Path helex = new Path(p);
            ArcLength arcLength = new ArcLength(helex, 0, Math.PI);
            arcLength.Compute();
            this.result += arcLength.Result.ToString() + "\r\n";
            double expect = Math.Sqrt(5) * Math.PI;
            this.result += expect.ToString() + "\r\n";
        }
        /// <summary>
        /// The squared speed is sin²t + cos²t + 4(sin²2t + cos²2t) = 5, so the speed is the
        /// constant √5 and the length over π is about 7.025.
        /// </summary>
        private double[] func(double t)
        {
            double[] u = new double[4];
            u[0] = Math.Cos(t);
            u[1] = Math.Sin(t);
            u[2] = Math.Cos(2 * t);
            u[3] = Math.Sin(2 * t);
            return u;
        }
    }
}
