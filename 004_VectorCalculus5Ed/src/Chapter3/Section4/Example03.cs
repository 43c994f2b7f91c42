/*
 * Finds a critical point of x + z on the unit sphere with the Lagrange multiplier solver. It
 * appends the three coordinates and the one multiplier, one per line.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section4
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
            #region Lagrange Multiplier Method
            // The three-entry array matches the three variables read by func and gf, and the
            // one-entry array matches the single constraint.
            LagrangeMultiplierMethod L = new LagrangeMultiplierMethod(new Science.Mathematics.Function.ToLastType<double[], double>(func), new Science.Mathematics.Function.ToLastType<double[], double[]>(gf), new double[]{1, 1, 1}, new double[1] { 0.1 });
            L.Compute();
            result += L.CriticalPoint[0].ToString() + "\r\n";
            result += L.CriticalPoint[1].ToString() + "\r\n";
            result += L.CriticalPoint[2].ToString() + "\r\n";            
            result += L.LagrangeMultiplier[0].ToString() + "\r\n";            
            #endregion
        }
        private double func(double[] x)
        {
            return x[0] + x[2];
        }
        /// <summary>
        /// The sphere constraint in the form g = 0. From (1, 0, 1) = λ(2x, 2y, 2z) it follows that
        /// y = 0 and x = z = ±1/sqrt(2), with λ = ±1/sqrt(2) carrying the same sign as the point.
        /// </summary>
        private double[] gf(double[] x)
        {
           double[] y = new double[1];
            y[0] = x[0] * x[0] + x[1] * x[1] + x[2] * x[2] - 1;
            return y;
        }
        #endregion
    }
}
