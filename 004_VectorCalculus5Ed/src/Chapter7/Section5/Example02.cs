/*
 * Integrates the scalar function x over the graph z = x² + y for 0 ≤ x ≤ 1, -1 ≤ y ≤ 1. It appends
 * the result beside the exact value sqrt(2)(sqrt(3) - 1/3).
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section5
{
    public class Example02
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example02()
        {

        }
        #endregion

        #region Public Property
        public String Result
        {
            get { return result; }
        }
        #endregion

        #region Method(s)
        public void Compute()
        {
            #region Compute Integral Over a Surface
            Surface S = new Surface(func);
            S.Parameter1StartValue = 0;
            S.Parameter1EndValue = 1;
            S.Parameter2StartValue = -1;
            S.Parameter2EndValue = 1;
            SurfaceIntegralScalar s = new SurfaceIntegralScalar(gfunc, S);
            s.Compute();

            result += s.Result.ToString() + "\r\n";
            // The area element is sqrt(2 + 4x²). Then 2∫x·sqrt(2 + 4x²)dx over 0..1 equals (6^1.5
            // - 2^1.5)/6 = sqrt(6) - sqrt(2)/3.
            double surface = Math.Sqrt(2) * (Math.Sqrt(3) - 1.0 / 3);

            result += surface.ToString() + "\r\n";
            #endregion
        }
        private double[] func(double[] u)
        {
            double[] x = new double[3];
            x[0] = u[0];
            x[1] = u[1];
            x[2] = u[0] * u[0] + u[1];
            return x;
        }
        /// <summary>
        /// Reads only the first coordinate of the surface point.
        /// </summary>
        private double gfunc(double[] x)
        {
            return x[0];
        }
        #endregion

    }
}
