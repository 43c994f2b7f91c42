/*
 * Computes the length of the path in func for t from 0 to 2π and appends it.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter4.Section2
{
    public class Example04
    {
        private string result;
        public Example04()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double, double[]>(func);
            Path cycloid = new Path(f);
            ArcLength arcLength = new ArcLength(cycloid, 0, 2 * Math.PI);
            arcLength.Compute();
            this.result += arcLength.Result.ToString() + "\r\n";
        }
        /// <summary>
        /// The speed is √(2 − 2cos t) = 2|sin(t/2)|, whose integral over [0, 2π] is 8, the value
        /// the printed length should approach.
        /// </summary>
        private double[] func(double t)
        {
            double[] u = new double[2];
            u[0] = t - Math.Sin(t);
            u[1] = 1 - Math.Cos(t);
            return u;
        }
    }
}
