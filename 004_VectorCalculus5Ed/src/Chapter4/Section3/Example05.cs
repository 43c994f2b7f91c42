/*
 * Builds a vector field from the gradient of v, evaluates it at (1, 1, 1) and appends its three
 * components, one per line.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter4.Section3
{
    public class Example05
    {
        private string result;
        public Example05()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double[], double[]>(grad);
            VectorField vectorField = new VectorField(f);
            Point point = new Point(new double[] { 1, 1, 1 });
            vectorField.FindComponents(point);

            this.result += vectorField[0].ToString() + "\r\n";
            this.result += vectorField[1].ToString() + "\r\n";
            this.result += vectorField[2].ToString() + "\r\n";
        }
        /// <summary>
        /// Each call builds a new Gradient at the point x and returns its result, so the field
        /// equals the gradient of v wherever it is evaluated.
        /// </summary>
        private double[] grad(double[] x)
        {
            var func = new Function.ToLastType<double[], double>(v);
            Gradient gradient = new Gradient(func,x);
            gradient.Compute();
            return gradient.Result;
        }
        private double v(double[] x)
        {
            // The gradient of −1/|x| is x/|x|³, so at (1,1,1) each component is 1/(3√3) ≈ 0.19245.
            // At the origin the quotient is −∞.
            return -1.0 / Math.Sqrt(x[0] * x[0] + x[1] * x[1] + x[2] * x[2]);
        }
    }
}
