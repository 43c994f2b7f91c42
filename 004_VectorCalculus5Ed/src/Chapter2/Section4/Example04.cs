/*
 * Builds a Path from func over t in [0, 20] and gives it to a Curve. It calls Find with the
 * coarser step 0.1 and appends every point as an x, tab, y line.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example04
    {
        string result;

        public Example04()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double, double[]> f = func;
            Path c = new Path(f);
            Curve crv;

            c.ParameterFrom = 0;
            c.ParameterTo = 20;
            crv = new Curve(c);
            crv.Find(0.1);
            for (int i = 0; i < crv.CoordinatesOfPoints.Count; i++)
            {
                double[] d = (double[])crv.CoordinatesOfPoints[i];

                result += d[0].ToString() + "\t  ";
                result += d[1].ToString() + "\r\n";
            }
        }

        /// <summary>
        /// (t - sin t, 1 - cos t) is a cycloid: y falls back to 0 at each multiple of 2π and peaks
        /// at 2 when t = π, so t up to 20 covers about 3.18 arches.
        /// </summary>
        private double[] func(double t)
        {
            double[] f = new double[2];

            f[0] = t - Math.Sin(t);
            f[1] = 1 - Math.Cos(t);
            return f;
        }
    }
}
