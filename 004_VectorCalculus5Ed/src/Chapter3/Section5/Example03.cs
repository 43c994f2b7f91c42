/*
 * Sets up a system of two equations F(x, u) = 0 at x = (1, 1), u = (1, 1) and appends one
 * determinant that the theorem object computes for it.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section5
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
            #region Implicit Function Theorem
            // Both equations vanish at this point, since 1 + 1 - 2 = 0 and 1 + 1 - 2 = 0.
            ImplicitFunctionTheorem I = new ImplicitFunctionTheorem(new Science.Mathematics.Function.ToLastType<double[], double[], double[]>(func), new double[]{1, 1}, new double[]{1, 1});
            I.FindDeterminant();
            result += I.Determinant.ToString() + "\r\n";
            #endregion
        }
        /// <summary>
        /// Worked by hand at x = u = (1, 1), the Jacobian in u is [[3, 1], [3, 4]], whose
        /// determinant is 12 - 3 = 9.
        /// </summary>
        private double[] func(double[] x, double[] u)
        {
            double[] y = new double[2];
            y[0] = x[0] * u[0] + x[1] * u[1] * u[0] * u[0] - 2;
            y[1] = x[0] * u[0] * u[0] * u[0] + x[1] * x[1] * u[1] * u[1] * u[1] * u[1] - 2;
            return y;
        }
        #endregion
    }
}
