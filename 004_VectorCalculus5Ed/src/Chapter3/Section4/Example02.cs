/*
 * Finds a critical point of x² - y² on the unit circle x² + y² = 1 with a Lagrange multiplier
 * solver. It appends the point's two coordinates and the single multiplier, one per line.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section4
{
    public class Example02
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example02()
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
            #region Lagrange Multiplier Method
            // The objective and constraint are passed as delegates, followed by a two-entry array
            // sized like the point and a one-entry array sized like the list of constraints, since
            // there is one equation.
            LagrangeMultiplierMethod L = new LagrangeMultiplierMethod(new Science.Mathematics.Function.ToLastType<double[], double>(func), new Science.Mathematics.Function.ToLastType<double[], double[]>(gf), new double[]{1.1, 1.1}, new double[1] { 1.1 });
            L.Compute();
            result += L.CriticalPoint[0].ToString() + "\r\n";
            result += L.CriticalPoint[1].ToString() + "\r\n";
            result += L.LagrangeMultiplier[0].ToString() + "\r\n";            
            #endregion
        }
        private double func(double[] x)
        {
            return x[0] * x[0] - x[1] * x[1];
        }
        /// <summary>
        /// Returns the constraint in the form g = 0. The exact solutions of grad f = λ grad g here
        /// are (±1, 0) with λ = 1 and (0, ±1) with λ = -1.
        /// </summary>
        private double[] gf(double[] x)
        {
           double[] y = new double[1];
           y[0] = x[0] * x[0] + x[1] * x[1] - 1;
            return y;
        }
        #endregion
    }
}
