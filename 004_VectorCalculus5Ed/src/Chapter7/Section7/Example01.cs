/*
 * Evaluates the Gaussian and mean curvature of a parametrized surface at (u,v) = (1,2) and prints
 * each on its own line.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section7
{
    public class Example01
    {
        private string result;


        public Example01()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double[]> param = func;
            Surface surface = new Surface(param);

            double[] u = { 1.0, 2.0 };

            result = result + surface.CurvatureGauss(u) + "\r\n";
            result = result + surface.CurvatureMean(u) + "\r\n";
        }

        /// <summary>
        /// Each coordinate is affine in u and v: Φ = (2,4,8) + u(1,2,3) + v(1,4,5). The surface is
        /// therefore a plane, both curvatures are exactly 0, and printed values show only numerical
        /// error.
        /// </summary>
        private double[] func(double[] u)
        {
            double[] f = new double[3];

            f[0] = u[0] + u[1] + 2.0;
            f[1] = 2.0 * u[0] + 4.0 * u[1] + 4.0;
            f[2] = 3.0 * u[0] + 5.0 * u[1] + 8.0;

            return f;
        }
    }
}
