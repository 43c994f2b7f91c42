/*
 * Builds a Path from func over t in [-2, 2] and gives it to a Curve. It calls Find with 0.01 and
 * appends every point in CoordinatesOfPoints as an x, tab, y line.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example03
    {
        string result;

        public Example03()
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
            Path p = new Path(f);
            Curve crv;

            p.ParameterFrom = -2;
            p.ParameterTo = 2;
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
        /// (t, t²) for t from -2 to 2 traces the parabola y = x² from (-2, 4) through (0, 0) to (2,
        /// 4).
        /// </summary>
        private double[] func(double t)
        {
            double[] f = new double[2];

            f[0] = t;
            f[1] = t * t;
            return f;
        }
    }
}
