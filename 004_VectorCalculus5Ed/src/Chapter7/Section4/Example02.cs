/*
 * Computes the area of one turn of the helicoid (r cos θ, r sin θ, θ) for 0 ≤ θ ≤ 2π and 0 ≤ r ≤
 * 1, from a parametrized surface. It appends that value beside the closed form.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section4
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
            #region Compute Surface Area
            Surface S = new Surface(func);
            S.Parameter1StartValue = 0;
            S.Parameter1EndValue = 2 * Math.PI;
            S.Parameter2StartValue = 0;
            S.Parameter2EndValue = 1;
            result += S.Area.ToString() + "\r\n";

            // The area element is sqrt(1 + r²). Its integral over r from 0 to 1 is (sqrt(2) + ln(1
            // + sqrt(2)))/2, which is then multiplied by 2π for θ.
            double surface = (Math.Sqrt(2) + Math.Log(1 + Math.Sqrt(2))) * Math.PI;//(r = 1, a = 1)
            result += surface.ToString() + "\r\n";
            #endregion
        }

        private double[] func(double[] u)
        {
            double[] x = new double[3];
            x[0] = u[1] * Math.Cos(u[0]);
            x[1] = u[1] * Math.Sin(u[0]);
            // Height follows the angle u[0] rather than the radius.
            x[2] = u[0];
            return x;
        }
        #endregion
    }
}
