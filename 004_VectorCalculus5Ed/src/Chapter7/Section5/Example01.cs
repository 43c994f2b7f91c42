/*
 * Builds a surface from a parameter function and two parameter ranges, integrates the scalar √(x²
 * + y² + 1) over it with SurfaceIntegralScalar and appends the result beside 8π/3.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section5
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double[]> sunc = new Function.ToLastType<double[], double[]>(func);
            Science.Mathematics.VectorCalculus.Surface s = new Surface(sunc);
            s.Parameter1StartValue = 0.0;
            s.Parameter1EndValue = 2 * Math.PI;
            s.Parameter2StartValue = 0.0;
            s.Parameter2EndValue = 1.0;
            Science.Mathematics.Function.ToLastType<double[], double> gFunc = new Function.ToLastType<double[], double>(gfunc);
            Science.Mathematics.VectorCalculus.SurfaceIntegralScalar sR = new SurfaceIntegralScalar(gFunc, s);
            sR.Compute();
            result += sR.Result + "\r\n";
            result += (8 * Math.PI / 3) + "\r\n";
        }

        private double[] func(double[] u)
        {
            // With u[0] as the angle θ over [0, 2π] and u[1] as the radius r over [0, 1], this is
            // a helicoid with area element √(r² + 1). The integrand therefore becomes r² + 1, and
            // the integral is 2π(1/3 + 1) = 8π/3.
            double[] s = { u[1] * Math.Cos(u[0]), u[1] * Math.Sin(u[0]), u[0] };
            return s;
        }
        private double gfunc(double[] x)
        {
            return Math.Sqrt(x[0] * x[0] + x[1] * x[1] + 1.0);
        }
    }
}
