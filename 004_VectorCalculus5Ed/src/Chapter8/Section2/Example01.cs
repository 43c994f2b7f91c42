/*
 * Checks Stokes' theorem for F = (y eᶻ, x eᶻ, xy eᶻ) on the unit disk in the plane z = 0, bounded
 * by the unit circle traced once for t from 0 to 2π. Surface, Path and the field go into
 * StokesTheorem. After Compute, the two side estimates and the right side's standard deviation are
 * appended as lines.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section2
{
    /// <summary>
    /// Example 1 Verifying Stokes’ Theorem    |   Chapter 8.2    |   Page 500.
    /// </summary>
    public class Example01
    {
        private string result;
        public Example01()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double[], double[]> ntFunc = func;
            Science.Mathematics.VectorCalculus.Surface surface = new Science.Mathematics.VectorCalculus.Surface(ntFunc);
            // Here Parameter1 is the radius, u[0] in func, and Parameter2 is the angle, u[1], the
            // reverse of the Green's theorem example.
            surface.Parameter1StartValue = 0d;
            surface.Parameter1EndValue = 1d;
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
        }
        private double[] func(double[] u)
        {
            double[] r = new double[3];
            r[0] = u[0] * Math.Cos(u[1]);
            r[1] = u[0] * Math.Sin(u[1]);
            r[2] = 0;

            return r;
        }
        private double[] gunc(double t)
        {
            double[] r = new double[3];
            r[0] = Math.Cos(t);
            r[1] = Math.Sin(t);
            r[2] = 0;

            return r;
        }
        /// <summary>
        /// F is the gradient of xy eᶻ, so its curl is (x eᶻ − x eᶻ, y eᶻ − y eᶻ, eᶻ − eᶻ) = 0 and
        /// both integrals are exactly 0.
        /// </summary>
        private double[] vectorField(double[] x)
        {
            double[] f = new double[3];
            f[0] = x[1] * Math.Exp(x[2]);
            f[1] = x[0] * Math.Exp(x[2]);
            f[2] = x[0] * x[1] * Math.Exp(x[2]);

            return f;
        }
    }
}
