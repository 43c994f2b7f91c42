/*
 * Integrates the gradient of x² + y² + z², as a vector field, over the unit sphere and appends the
 * result beside -8π. The gradient object is kept in a field so the field callback can reuse it.
 * Compute must create it before the surface integral runs, and each callback then moves it to the
 * point, recomputes it and returns it.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section6
{
    public class Example04
    {
        #region Private Field(s)
        private String result;
        /// <summary>
        /// Shared between Compute and gfunc; it stays null until Compute assigns it.
        /// </summary>
        private Gradient grad;
        #endregion

        #region Constructor(s)
        public Example04()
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
            #region Stokes' Theorem
            Surface S = new Surface(func);
            S.Parameter1StartValue = 0;
            S.Parameter1EndValue = 2 * Math.PI;
            S.Parameter2StartValue = 0;
            S.Parameter2EndValue = Math.PI;//S is a sphere
            // The initial point is the origin, and gfunc replaces it on every call.
            grad = new Gradient(fff, new double[3]);
            SurfaceIntegral I = new SurfaceIntegral(gfunc, S);

            I.Compute();
            result += I.Result.ToString() + "\r\n";

            // On the sphere the gradient is 2x, so its flux has size 2·4π = 8π. With u[0] as
            // azimuth and u[1] as polar angle, a normal built from the partials in that order
            // points inward, which matches the minus sign.
            double surface = -8 * Math.PI;
            result += surface.ToString() + "\r\n";
            #endregion
        }
        private double[] func(double[] u)
        {
            double[] x = new double[3];
            x[0] = Math.Cos(u[0]) * Math.Sin(u[1]);
            x[1] = Math.Sin(u[0]) * Math.Sin(u[1]);
            x[2] = Math.Cos(u[1]);
            return x;
        }
        /// <summary>
        /// Sets the point before calling Compute, so each returned value belongs to x.
        /// </summary>
        private double[] gfunc(double[] x)
        {
            grad.At = x;
            grad.Compute();

            return grad.Result;
        }
        private double fff(double[] x)
        {
            return x[0] * x[0] + x[1] * x[1] + x[2] * x[2];
        }
        #endregion

    }
}
