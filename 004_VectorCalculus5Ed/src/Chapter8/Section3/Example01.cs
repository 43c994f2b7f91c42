/*
 * Wraps vectorField in a VectorField. For p2 and then p1, it appends the value from the field's
 * Potential method followed by the hand-written potential at the same coordinates.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;
using System;

namespace VectorCalculus5Ed.Chapter8.Section3
{
    public class Example01
    {
        string result;

        public Example01()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double[]> field = vectorField;
            VectorField v = new VectorField(field);
            Point p1, p2, p3;

            // p1 and p2 differ only in x, by 3, at y = 2.4. Any potential of this field therefore
            // differs between them by 3 · 2.4 = 7.2, whatever constant it carries.
            p1 = new Point(new double[] { 2.3, 2.4, 5.2 });
            p2 = new Point(new double[] { 5.3, 2.4, 5.2 });
            p3 = new Point(new double[] { 2.3, 5.4, 5.2 });
            result += v.Potential(p2) + "\r\n";
            result += potential(p2.Coordinate) + "\r\n";
            result += v.Potential(p1) + "\r\n";
            result += potential(p1.Coordinate) + "\r\n";
        }

        /// <summary>
        /// This is the gradient of xy + sin(yz): ∂/∂y gives x + z cos(yz) and ∂/∂z gives y cos(yz).
        /// </summary>
        private double[] vectorField(double[] x)
        {
            double[] f = new double[3];

            f[0] = x[1];
            f[1] = x[2] * Math.Cos(x[1] * x[2]) + x[0];
            f[2] = x[1] * Math.Cos(x[1] * x[2]);
            return f;
        }

        // a potential function
        private double potential(double[] x)
        {
            return x[0] * x[1] + Math.Sin(x[1] * x[2]);
        }
    }
}
