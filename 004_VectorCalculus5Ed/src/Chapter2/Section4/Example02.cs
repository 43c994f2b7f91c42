/*
 * Builds a Path from func over t in [0, π] and gives it to a Curve. It calls Find with 0.01 and
 * appends every entry of CoordinatesOfPoints as an x, tab, y line.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;
using System;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example02
    {
        string result;

        public Example02()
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
            Path p = new Path(f);
            Curve crv;

            p.ParameterFrom = 0;
            p.ParameterTo = Math.PI;
            crv = new Curve(p);
            crv.Find(0.01);
            for (int i = 0; i < crv.CoordinatesOfPoints.Count; i++)
            {
                double[] d = (double[])crv.CoordinatesOfPoints[i];

                result += d[0].ToString() + "\t  ";
                result += d[1].ToString() + "\r\n";
            }
        }

        /// <summary>
        /// (cos 2t, sin 2t) on [0, π] turns through angles 0 to 2π, so the curve goes once around
        /// the unit circle, starting and ending at (1, 0).
        /// </summary>
        private double[] func(double t)
        {
            double[] f = new double[2];

            f[0] = Math.Cos(2 * t);
            f[1] = Math.Sin(2 * t);
            return f;
        }
    }
}
