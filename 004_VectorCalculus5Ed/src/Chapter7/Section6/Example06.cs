/*
 * Computes the flux of the field F(x) = x through the flat disc (u0·cos u1, u0·sin u1, 12) using
 * SurfaceIntegral. The disc has radius 5 and sits at height 12, and the result is printed above a
 * fixed reference value.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section6
{
    public class Example06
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
            surface.Parameter1EndValue = 5.0;

            surface.Parameter2StartValue = 0.0;
            surface.Parameter2EndValue = 2 * Math.PI;

            Function.ToLastType<double[], double[]> field_function =
                    new Function.ToLastType<double[], double[]>(gfunc);

            SurfaceIntegral surfInt = new SurfaceIntegral(field_function, surface);
            surfInt.Compute();

            result += surfInt.Result.ToString() + "\r\n";

            // With u[0] in [0, 5] and u[1] in [0, 2π], the tangent cross product is (0, 0, u0), so
            // F·n = 12·u0. The flux is then 12·(25/2)·2π = 300π, with its sign set by the
            // orientation of the normal.
            double val = 942.4777960769379;

            result += val.ToString() + "\r\n";
        }

        private double[] func(double[] u)
        {
            double[] val = new double[3];
            val[0] = u[0] * Math.Cos(u[1]);
            val[1] = u[0] * Math.Sin(u[1]);
            val[2] = 12;

            return val;
        }

        /// <summary>
        /// Returns the input point itself. Only the z-component, fixed at 12 on this surface,
        /// contributes to the flux.
        /// </summary>
        private double[] gfunc(double[] x)
        {
            double[] val = new double[3];
            val[0] = x[0];
            val[1] = x[1];
            val[2] = x[2];

            return val;
        }
    }
}
