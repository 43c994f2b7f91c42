/*
 * Checks Green's theorem on the unit disk. Surface maps (angle, radius) onto the disk in the plane
 * z = 0, Path runs once around the unit circle for t from 0 to 2π, and GreenTheorem receives both
 * together with P = x and Q = xy. After Compute, both side estimates and the right side's standard
 * deviation are appended, one per line.
 */
using System;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter8.Section1
{
    /// <summary>
    /// Example 1 Verifying Green’s Theorem     |   Chapter 8.1    |   Page 495.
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
            // Parameter1 feeds u[0], the angle in func, and Parameter2 feeds u[1], the radius, so
            // the ranges must stay in this order.
            surface.Parameter1StartValue = 0d;
            surface.Parameter1EndValue = 2 * Math.PI;
            surface.Parameter2StartValue = 0d;
            surface.Parameter2EndValue = 1d;

            Function.ToLastType<double, double[]> ntGunc = gunc;
            Science.Mathematics.VectorCalculus.Path path = new Science.Mathematics.VectorCalculus.Path(ntGunc);
            path.ParameterFrom = 0d;
            path.ParameterTo = 2 * Math.PI;

            Function.ToLastType<double[], double> ntPf = pf;
            Function.ToLastType<double[], double> ntQf = qf;
            Science.Mathematics.VectorCalculus.GreenTheorem gtheorem = new Science.Mathematics.VectorCalculus.GreenTheorem(path, ntPf, ntQf, surface);
            gtheorem.Compute();

            result += gtheorem.LeftHandSideBestEstimation.ToString() + "\r\n";
            result += gtheorem.RightHandSideBestEstimation.ToString() + "\r\n";
            result += gtheorem.RightHandSideStandardDeviation.ToString() + "\r\n";
        }
        private double[] func(double[] u)
        {
            double[] r = new double[3];
            r[0] = u[1] * Math.Cos(u[0]);
            r[1] = u[1] * Math.Sin(u[0]);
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

        private double pf(double[] x)
        {
            return x[0];
        }
        /// <summary>
        /// Q_x − P_y = y integrates to 0 over the disk, and around the circle x dx and xy dy also
        /// give 0, so both estimates should be near 0.
        /// </summary>
        private double qf(double[] x)
        {
            return x[0] * x[1];
        }
    }
}
