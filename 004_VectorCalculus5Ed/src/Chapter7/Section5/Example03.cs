/*
 * Integrates z² over the unit sphere and appends the result beside the exact value. The sphere is
 * parametrized with u[0] as the polar angle from 0 to π and u[1] as the azimuth from 0 to 2π.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section5
{
    public class Example03
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example03()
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
            #region Integral of z^2 over a Sphere, r = 1
            Surface S = new Surface(func);
            S.Parameter1StartValue = 0;
            S.Parameter1EndValue = Math.PI;
            S.Parameter2StartValue = 0;
            S.Parameter2EndValue = 2 * Math.PI;
            SurfaceIntegralScalar s = new SurfaceIntegralScalar(gfunc, S);
            s.Compute();

            result += s.Result.ToString() + "\r\n";
            // This is the exact integral, not an area: cos²φ·sinφ over 0..π integrates to 2/3, and
            // times 2π that gives 4π/3 ≈ 4.18879.
            double area = 4 * Math.PI / 3;

            result += area.ToString() + "\r\n";
            #endregion
        }
        private double[] func(double[] u)
        {
            double[] x = new double[3];
            x[0] = Math.Sin(u[0]) * Math.Cos(u[1]);
            x[1] = Math.Sin(u[0]) * Math.Sin(u[1]);
            x[2] = Math.Cos(u[0]);
            return x;
        }
        private double gfunc(double[] x)
        {
            return x[2] * x[2];
        }
        #endregion

    }
}
