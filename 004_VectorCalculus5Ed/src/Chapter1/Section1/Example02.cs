/*
 * Builds a three-component vector of ones, scales it by 6 and appends its components to the result
 * text, each followed by three spaces. Result is null until Compute runs, and each further call
 * appends again.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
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
            Vector u = new Vector(3);
            u[0] = 1;
            u[1] = 1;
            u[2] = 1;
            // Scaling each component of (1, 1, 1) by 6 gives (6, 6, 6), so the appended text reads
            // 6, 6 and 6.
            Vector v = 6 * u;
            result += v[0].ToString() + "   " + v[1].ToString() + "   " + v[2].ToString() + "   ";
        }
        #endregion
    }
}
