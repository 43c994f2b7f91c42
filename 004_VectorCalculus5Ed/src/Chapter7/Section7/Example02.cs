/*
 * Evaluates Gaussian and mean curvature at parameter (3, 2) of the graph z = -√(25 - x² - y²) and
 * appends each beside a hand-computed value.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section7
{
    public class Example02
    {
        private string result;

        public Example02() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double[]> sunc = new Function.ToLastType<double[], double[]>(func);
            Science.Mathematics.VectorCalculus.Surface s = new Surface(sunc);
            double[] startAt = { 3, 2 };
            result += s.CurvatureGauss(startAt) + "\r\n";
            result += s.CurvatureMean(startAt) + "\r\n";
            // The graph is part of a sphere of radius 5, so K = 1/25 = 0.04 and |H| = 1/5 = 0.2;
            // the sign of H depends on the normal's direction.
            result += 0.04 + "\r\n";
            result += 0.2 + "\r\n";
        }

        private double[] func(double[] u)
        {
            // At (3, 2) the root is √12, so the value stays real.
            double[] s = { u[0], u[1], -Math.Sqrt(25 - u[0]*u[0] - u[1]*u[1]) };
            return s;
        }
    }
}
