/*
 * Computes the ArcLength of the Path (cos t, sin t, t²) over t in [0, π] and appends the single
 * result.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section2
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
            ToLastType<double, double[]> f = func;
            Path c = new Path(f);
            ArcLength a = new ArcLength(c, 0, Math.PI);

            a.Compute();
            result += a.Result.ToString() + "\r\n";
        }

        /// <summary>
        /// The speed is √(1 + 4t²). Its exact integral from 0 to π is (π/2)√(1 + 4π²) +
        /// asinh(2π)/4, about 10.63.
        /// </summary>
        private double[] func(double t)
        {
            double[] a = new double[3];

            a[0] = Math.Cos(t);
            a[1] = Math.Sin(t);
            a[2] = t * t;
            return a;
        }
    }   // end of class
}
