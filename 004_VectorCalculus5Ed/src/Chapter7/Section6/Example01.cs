/*
 * Builds the unit sphere from two angles, integrates the field F(x) = x over it with
 * SurfaceIntegral and appends the result beside -4π.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section6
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
            s.Parameter2EndValue = Math.PI;
            Science.Mathematics.Function.ToLastType<double[], double[]> gFunc = new Function.ToLastType<double[], double[]>(gfunc);
            Science.Mathematics.VectorCalculus.SurfaceIntegral sR = new SurfaceIntegral(gFunc, s);
            sR.Compute();
            result += sR.Result + "\r\n";
            result += (-4.0*Math.PI)+ "\r\n";
        }

        private double[] func(double[] u)
        {
            // u[0] over [0, 2π] and u[1] over [0, π] cover the unit sphere. The derivative in u[0]
            // crossed with the derivative in u[1] is -sin u[1] times the position, so it points
            // inward, which is why the expected flux is -4π rather than 4π.
            double[] s = { Math.Cos(u[0])*Math.Sin(u[1]), Math.Sin(u[0]) * Math.Sin(u[1]), Math.Cos(u[1]) };
            return s;
        }

        private double[] gfunc(double[] x)
        {
            // Returns a new array holding x's components rather than x itself.
            double[] r = { x[0], x[1], x[2] };
            return r;
        }
    }
}
