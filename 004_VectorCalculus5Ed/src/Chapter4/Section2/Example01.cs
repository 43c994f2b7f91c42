/*
 * Computes the ArcLength of the Path func between 0 and 2π and appends the result above the exact
 * value for comparison.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section2
{
    public class Example01
    {
        string result;

        public Example01()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double,double[]> f = func;
            Path c = new Path(f);
            ArcLength a = new ArcLength(c, 0,  2 * Math.PI);

            a.Compute();
            result += a.Result.ToString() + "\r\n";
            // The circle of radius 2 has constant speed 2, so over [0, 2π] its length is 2 · 2π =
            // 4π, about 12.566.
            double d = 4 * Math.PI;
            result += d.ToString() + "\r\n";
        }

        private double[] func(double t)
        {
            double[] v = new double[2];

            v[0] = 2 * Math.Cos(t);
            v[1] = 2 * Math.Sin(t);
            return v;
        }
    }
}
