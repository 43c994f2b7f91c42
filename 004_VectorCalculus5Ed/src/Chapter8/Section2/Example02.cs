/*
 * Checks Stokes' theorem for F = (−y³, x³, −z³) on the part of the plane z = 1 − x − y above the
 * unit disk, whose edge is the lifted unit circle. After Compute it appends both side estimates,
 * the right side's standard deviation and the exact value 3π/2 ≈ 4.712 for reference.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section2
{
    /// <summary>
    /// Example 2    |   Chapter 8.2    |   Page 505.
    /// </summary>
    public class Example02
    {
        private string result;
        public Example02()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double[], double[]> ntFunc = func;
            Science.Mathematics.VectorCalculus.Surface surface = new Science.Mathematics.VectorCalculus.Surface(ntFunc);
            surface.Parameter1StartValue = 0d;
            surface.Parameter1EndValue = 1;
            surface.Parameter2StartValue = 0d;
            surface.Parameter2EndValue = 2 * Math.PI;

            Function.ToLastType<double, double[]> ntGunc = gunc;
            Science.Mathematics.VectorCalculus.Path path = new Science.Mathematics.VectorCalculus.Path(ntGunc);
            path.ParameterFrom = 0d;
            path.ParameterTo = 2 * Math.PI;

            Function.ToLastType<double[], double[]> fields = vectorField;
            Science.Mathematics.VectorCalculus.StokesTheorem stheorem
                    = new Science.Mathematics.VectorCalculus.StokesTheorem(path, fields, surface);
            stheorem.Compute();

            result += stheorem.LeftHandSideBestEstimation.ToString() + "\r\n";
            result += stheorem.RightHandSideBestEstimation.ToString() + "\r\n";
            result += stheorem.RightHandSideStandardDeviation.ToString() + "\r\n";
            result += (3d * Math.PI / 2d).ToString() + "\r\n";
        }
        private double[] func(double[] u)
        {
            double[] r = new double[3];
            r[0] = u[0] * Math.Cos(u[1]);
            r[1] = u[0] * Math.Sin(u[1]);
            // z is derived from x and y in both func and gunc, so at radius 1 the surface edge is
            // the same set of points the path traces; for example, t = 0 gives (1, 0, 0).
            r[2] = 1 - r[0] - r[1];

            return r;
        }
        private double[] gunc(double t)
        {
            double[] r = new double[3];
            r[0] = Math.Cos(t);
            r[1] = Math.Sin(t);
            r[2] = 1 - r[0] - r[1];

            return r;
        }
        /// <summary>
        /// Its curl is (0, 0, 3x² + 3y²), and over the disk ∫₀^{2π}∫₀¹ 3r² · r dr dθ = 3π/2.
        /// </summary>
        private double[] vectorField( double[] x)
        {
            double[] f = new double[3];
            f[0] = -x[1] * x[1] * x[1];
            f[1] = x[0] * x[0] * x[0];
            f[2] = -x[2] * x[2] * x[2];

            return f;
        }
    }
}
