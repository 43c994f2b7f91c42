/*
 * Computes the line integral of the field F(x) = x along one turn of the helix (sin t, cos t, t)
 * for t from 0 to 2π. It appends that value beside the exact value 2π².
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example01
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example01()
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
            #region Line Integral of a Vector Field
            Path path = new Path(func);
            path.ParameterFrom = 0;
            path.ParameterTo = 2 * Math.PI;
            VectorField field = new VectorField(f);

            LineIntegral I = new LineIntegral(field, path);
            I.Compute();
            result += I.Result.ToString() + "\r\n";

            // Along the path, F(r(t))·r'(t) = sin t cos t - cos t sin t + t = t, and the integral
            // of t from 0 to 2π is 2π².
            double integral = 2 * Math.PI * Math.PI;
            result += integral.ToString() + "\r\n";
            #endregion
        }
        private double[] func(double t)
        {
            double[] x = new double[3];
            x[0] = Math.Sin(t);
            x[1] = Math.Cos(t);
            x[2] = t;
            return x;
        }
        /// <summary>
        /// Copies the point's coordinates into a new array, which makes F the identity field.
        /// </summary>
        private double[] f(double[] x)//r(t) = sin(t)i + cos(t)j + tk
        {
            double[] y = new double[3];
            y[0] = x[0];
            y[1] = x[1];
            y[2] = x[2];
            return y;
        }
        #endregion
    }
}
