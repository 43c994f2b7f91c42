/*
 * Checks the divergence theorem for F = (x, 1, 1) with the same sphere and ball set-up as the
 * previous example, but with no NumberOfCall set, so GaussDivergenceTheorem runs with its starting
 * value. Both estimates and their standard deviations are appended, then 4π/3 ≈ 4.189.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section4
{
    /// <summary>
    /// Example 4 Verifying the Gauss Divergence Theorem   |   Chapter 8.4    |   Page 524.
    /// </summary>
    public class Example04
    {
        private string result;
        public Example04()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double[], double[]> ntSurface = surface;
            Science.Mathematics.VectorCalculus.Surface surface1
                    = new Science.Mathematics.VectorCalculus.Surface(ntSurface);
            // u[0] in [0, π] and u[1] in [0, 2π] sweep the sphere once.
            surface1.Parameter1StartValue = 0d;
            surface1.Parameter1EndValue = Math.PI;
            surface1.Parameter2StartValue = 0d;
            surface1.Parameter2EndValue = 2d * Math.PI;

            Function.ToLastType<double[], double> ntVolume = volume;
            double[] lowerCorner = new double[] { -1, -1, -1 };
            double[] upperCorner = new double[] { 1, 1, 1 };
            Science.Mathematics.VectorCalculus.Volume volume1
                    = new Science.Mathematics.VectorCalculus.Volume(lowerCorner, upperCorner, ntVolume);

            Function.ToLastType<double[], double[]> ntVectorField = vectorField;

            Science.Mathematics.VectorCalculus.GaussDivergenceTheorem theorem
                = new Science.Mathematics.VectorCalculus.GaussDivergenceTheorem(volume1, ntVectorField, surface1);
            theorem.Compute();

            result += theorem.LeftHandSideBestEstimation.ToString() + "\r\n";
            result += theorem.LeftHandSideStandardDeviation.ToString() + "\r\n";
            result += theorem.RightHandSideBestEstimation.ToString() + "\r\n";
            result += theorem.RightHandSideStandardDeviation.ToString() + "\r\n";
            result += ((4.0d / 3.0d) * Math.PI).ToString() + "\r\n";
        }
        private double[] surface(double[] u)
        {
            double[] a = new double[3];
            a[0] = Math.Sin(u[0]) * Math.Cos(u[1]);
            a[1] = Math.Sin(u[0]) * Math.Sin(u[1]);
            a[2] = Math.Cos(u[0]);

            return a;
        }
        private double volume(double[] x)
        {
            // The corners (−1, −1, −1) and (1, 1, 1) bound a cube containing this ball; the
            // function is −1 at the centre and 0 on the sphere.
            return x[0] * x[0] + x[1] * x[1] + x[2] * x[2] - 1;
        }
        /// <summary>
        /// div F = 1, so the volume side is the ball's volume 4π/3. On the sphere F·n = x² + y + z,
        /// whose integral is 4π/3 + 0 + 0.
        /// </summary>
        private double[] vectorField(double[] x)
        {
            double[] v = new double[3];
            v[0] = x[0];
            v[1] = 1;
            v[2] = 1;
            return v;
        }
    }
}
