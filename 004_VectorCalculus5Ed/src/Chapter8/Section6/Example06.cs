/*
 * Integrates the 2-form z² dx∧dy over the upper unit hemisphere. Compute passes the dx∧dy, dy∧dz
 * and dz∧dx coefficient functions, in that order, and the surface to IntegralOf2Form, then appends
 * its result and the exact π/2.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section6
{
    public class Example06
    {
        private string result;
        public Example06()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var dxdyFunction = new Function.ToLastType<double, double, double, double>(dxdy);
            var dydzFunction = new Function.ToLastType<double, double, double, double>(dydz);
            var dzdxFunction = new Function.ToLastType<double, double, double, double>(dzdx);
            var func = new Function.ToLastType<double[], double[]>(surface);
            Surface sphereSurface = new Surface(func);
            sphereSurface.Parameter1StartValue = 0;
            sphereSurface.Parameter1EndValue = Math.PI / 2;
            sphereSurface.Parameter2StartValue = 0;
            sphereSurface.Parameter2EndValue = 2 * Math.PI;

            IntegralOf2Form integralOf2Form = new IntegralOf2Form(dxdyFunction, dydzFunction, dzdxFunction, sphereSurface);
            integralOf2Form.Compute();
            this.result += integralOf2Form.Result.ToString() + "\r\n";
            this.result += (Math.PI / 2).ToString() + "\r\n";
        }
        /// <summary>
        /// Spherical coordinates with polar angle u[0] in [0, π/2] and azimuth u[1] in [0, 2π]. The
        /// cross product of the two partial derivatives has z-component sin u[0]·cos u[0] ≥ 0, so
        /// it points upward.
        /// </summary>
        private double[] surface(double[] u)
        {
            double[] v = new double[3];
            v[0] = Math.Sin(u[0]) * Math.Cos(u[1]);
            v[1] = Math.Sin(u[0]) * Math.Sin(u[1]);
            v[2] = Math.Cos(u[0]);
            return v;
        }
        /// <summary>
        /// Only this coefficient is nonzero. With that normal the integral is 2π·∫₀^{π/2}
        /// cos³φ·sinφ dφ = 2π/4 = π/2.
        /// </summary>
        private double dxdy(double x, double y, double z)
        {
            return z * z;
        }
        private double dydz(double x, double y, double z)
        {
            return 0;
        }
        private double dzdx(double x, double y, double z)
        {
            return 0;
        }
    }
}
