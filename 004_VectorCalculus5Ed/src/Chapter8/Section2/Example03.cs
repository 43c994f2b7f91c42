/*
 * Checks Stokes' theorem for a field over the upper unit hemisphere, whose boundary is the unit
 * circle in the z = 0 plane. Compute hands the circle path, the field and the surface to
 * StokesTheorem, then appends both side estimates, the right side's standard deviation and −2π.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section2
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
            var f = new Function.ToLastType<double[], double[]>(func);
            Surface surface = new Surface(f);
            surface.Parameter1StartValue = 0;
            surface.Parameter1EndValue = 1;
            surface.Parameter2StartValue = 0;
            surface.Parameter2EndValue = 2 * Math.PI;
            
            var g = new Function.ToLastType<double, double[]>(gunc);
            var path = new Path(g);
            path.ParameterFrom = 0;
            path.ParameterTo = 2 * Math.PI;
            var vfunc = new Function.ToLastType<double[], double[]>(vectorField);

            StokesTheorem stokesTheorem = new StokesTheorem(path, vfunc, surface);

            stokesTheorem.Compute();

            this.result += stokesTheorem.LeftHandSideBestEstimation.ToString() + "\r\n";
            this.result += stokesTheorem.RightHandSideBestEstimation.ToString() + "\r\n";
            this.result += stokesTheorem.RightHandSideStandardDeviation.ToString() + "\r\n";

            double expect = -2 * Math.PI;
            this.result += expect.ToString() + "\r\n";
        }
        /// <summary>
        /// Polar coordinates with radius u[0] in [0,1] and angle u[1]; setting z = √(1 − x² − y²)
        /// lifts the disk onto the hemisphere.
        /// </summary>
        private double[] func(double[] u)
        {
            double[] v = new double[3];
            v[0] = u[0] * Math.Cos(u[1]);
            v[1] = u[0] * Math.Sin(u[1]);
            v[2] = Math.Sqrt(1 - v[0] * v[0] - v[1] * v[1]);
            return v;
        }
        private double[] gunc(double t)
        {
            double[] v = new double[3];
            v[0] = Math.Cos(t);
            v[1] = Math.Sin(t);
            v[2] = 0;
            return v;
        }
        /// <summary>
        /// On the circle z = 0, so the field is (sin t, −cos t, 1). Its dot product with the
        /// tangent (−sin t, cos t, 0) is −1, and over 2π this gives −2π.
        /// </summary>
        private double[] vectorField(double[] x)
        {
            double[] v = new double[3];
            v[0] = x[1];
            v[1] = -x[0];
            v[2] = Math.Exp(x[0]*x[2]);
            return v;
        }
    }
}
