/*
 * Computes the line integral of F = (x², xy) once around the unit square, traced counter-clockwise
 * by a piecewise path with parameter 0 to 4. It appends that value beside the exact value 1/2.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example11
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example11()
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
            path.ParameterTo = 4;
            VectorField field = new VectorField(f);

            LineIntegral I = new LineIntegral(field, path);
            I.Compute();
            result += I.Result.ToString() + "\r\n";

            // Side by side, the contributions are bottom 1/3, right 1/2, top -1/3 and left 0, for
            // a total of 1/2.
            double integral = 1.0 / 2;
            result += integral.ToString() + "\r\n";
            #endregion
        }
        /// <summary>
        /// Each unit of t walks one side: 0–1 bottom, 1–2 right, 2–3 top, 3–4 left. At t = 1, 2 and
        /// 3 the earlier branch wins, but both branches give the same corner there. Any t below 0
        /// or above 3 falls to the last branch.
        /// </summary>
        private double[] func(double t)
        {
            double[] x = new double[2];
            if (0 <= t && t <= 1)
            {
                x[0] = t;
                x[1] = 0;
            }
            else if (1 <= t && t <= 2)
            {
                x[0] = 1;
                x[1] = t - 1;
            }
            else if (2 <= t && t <= 3)
            {
                x[0] = 3 - t;
                x[1] = 1;
            }
            else
            {
                x[0] = 0;
                x[1] = 4 - t;
            }
            return x;
        }
        private double[] f(double[] x)
        {
            double[] y = new double[2];
            y[0] = x[0] * x[0];
            y[1] = x[0] * x[1];
            return y;
        }
        #endregion
    }
}
