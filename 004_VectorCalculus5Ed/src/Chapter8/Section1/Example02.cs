/*
 * Checks Green's theorem on the region bounded by the curve (a·cos³t, a·sin³t). Compute passes the
 * boundary path, the field components P and Q and a parametrized surface filling the region to
 * GreenTheorem. It then appends both side estimates, the right side's standard deviation and the
 * exact area.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section1
{
    public class Example02
    {
        private string result;
        /// <summary>
        /// Shared by gunc, the surface's second parameter range and the expected value, so changing
        /// it rescales all three together.
        /// </summary>
        private double a = 2;
        public Example02()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double[], double[]>(func);
            Surface surface = new Surface(f);
            surface.Parameter1StartValue = 0;
            surface.Parameter1EndValue = 2 * Math.PI;
            surface.Parameter2StartValue = 0;
            surface.Parameter2EndValue = a;
            var g = new Function.ToLastType<double, double[]>(gunc);
            var path = new Path(g);
            path.ParameterFrom = 0;
            path.ParameterTo = 2 * Math.PI;
            var P = new Function.ToLastType<double[], double>(pf);
            var Q = new Function.ToLastType<double[], double>(qf);

            GreenTheorem greenTheorem = new GreenTheorem(path, P, Q, surface);

            greenTheorem.Compute();

            this.result += greenTheorem.LeftHandSideBestEstimation.ToString() + "\r\n";
            this.result += greenTheorem.RightHandSideBestEstimation.ToString() + "\r\n";
            this.result += greenTheorem.RightHandSideStandardDeviation.ToString() + "\r\n";

            // For a = 2 this is 3π/2 ≈ 4.712.
            double expect = 3 * Math.PI / 8 * a * a;
            this.result += expect.ToString() + "\r\n";
        }
        /// <summary>
        /// Scaling the curve by u[1] in [0, a] sweeps out the filled region, and z stays 0.
        /// </summary>
        private double[] func(double[] u)
        {
            double[] v = new double[3];
            v[0] = u[1] * Math.Pow(Math.Cos(u[0]), 3);
            v[1] = u[1] * Math.Pow(Math.Sin(u[0]), 3);
            v[2] = 0;
            return v;
        }
        private double[] gunc(double t)
        {
            double[] v = new double[3];
            v[0] = a * Math.Pow(Math.Cos(t), 3);
            v[1] = a * Math.Pow(Math.Sin(t), 3);
            v[2] = 0;
            return v;
        }
        /// <summary>
        /// With P = −y/2 and Q = x/2, ∂Q/∂x − ∂P/∂y = 1/2 + 1/2 = 1, so the area integral equals
        /// the area of the region, 3πa²/8.
        /// </summary>
        private double pf(double[] x)
        {
            return - x[1]/2;
        }
        private double qf(double[] x)
        {
            return x[0] /2;
        }
    }
}
