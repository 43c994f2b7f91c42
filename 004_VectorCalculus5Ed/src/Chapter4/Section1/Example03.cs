/*
 * Computes the velocity of the path (cos³t, sin³t) at t = 1, then appends both components, the
 * speed and a hand-derived speed.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter4.Section1
{
    public class Example03
    {
        private string result;
        public Example03()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double, double[]>(func);
            Path cycloid = new Path(f);
            Velocity velocity = new Velocity(cycloid, 1);
            velocity.Compute();

            this.result += velocity[0].ToString() + "\r\n";
            this.result += velocity[1].ToString() + "\r\n";
            this.result += velocity.Speed.ToString() + "\r\n";

            // The velocity is (−3cos²t·sin t, 3sin²t·cos t), whose length is 3|sin t||cos t|; at t
            // = 1 that is about 1.364, from components near −0.737 and 1.148.
            double expect = 3*Math.Abs(Math.Sin(1))*Math.Abs(Math.Cos(1));
            this.result += expect.ToString() + "\r\n";
        }
        private double[] func(double t)
        {
            double[] u = new double[2];
            u[0] = Math.Cos(t) * Math.Cos(t) * Math.Cos(t);
            u[1] = Math.Sin(t) * Math.Sin(t) * Math.Sin(t);
            return u;
        }
    }
}
