/*
 * Integrates the scalar 2√(x² + y²) over the helicoid (u1·cos u0, u1·sin u0, u0) using
 * SurfaceIntegralScalar. The result is printed above the closed form.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section5
{
    public class Example05
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double[]> surfaceFunction =
                        new Function.ToLastType<double[], double[]>(func);

            Surface surface = new Surface(surfaceFunction);

            surface.Parameter1StartValue = 0.0;
            surface.Parameter1EndValue = 2 * Math.PI;

            surface.Parameter2StartValue = 0.0;
            surface.Parameter2EndValue = 1.0;

            Function.ToLastType<double[], double> func_xyz =
                        new Function.ToLastType<double[], double>(gfunc);

            SurfaceIntegralScalar surfInt = new SurfaceIntegralScalar(func_xyz, surface);
            surfInt.Compute();

            result += surfInt.Result.ToString() + "\r\n";

            // Take u[0] over [0, 2π] and u[1] over [0, 1]. The tangent cross product is (−sin u0,
            // cos u0, −u1), with length √(1 + u1²), and the integrand is 2·u1. The value is
            // therefore 2π·(2/3)(2^1.5 − 1) = 4π/3·(2^1.5 − 1).
            double val = 4 * Math.PI / 3 * (Math.Pow(2, 1.5) - 1);

            result += val.ToString() + "\r\n";
        }

        private double[] func(double[] u)
        {
            double[] val = new double[3];
            val[0] = u[1] * Math.Cos(u[0]);
            val[1] = u[1] * Math.Sin(u[0]);
            val[2] = u[0];

            return val;
        }

        private double gfunc(double[] x)
        {
            return 2 * Math.Sqrt(x[0] * x[0] + x[1] * x[1]);
        }
    }
}
