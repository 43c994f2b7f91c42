/*
 * Works three small vector exercises in a row and appends each as one line of three
 * space-separated numbers. The lines are the unit vector of a given vector, the same direction
 * written out from exact fractions for comparison, and the difference of two plane vectors. Each
 * call to Compute appends all three lines again.
 */
using System;

using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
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
            #region Unit Vector
            Vector v = 2 * UnitVector.i + 3 * UnitVector.j - 0.5 * UnitVector.k;
            UnitVector unitV = new UnitVector(v);
            result += ((Vector)unitV)[0].ToString() + "   "
                + ((Vector)unitV)[1].ToString() + "   "
                + ((Vector)unitV)[2].ToString() + "\r\n";
            #endregion

            #region Direction Angles
            // The length of (2, 3, -0.5) is sqrt(13.25) = sqrt(53)/2, so its unit vector is (4, 6,
            // -1)/sqrt(53); these hand-written values should match the line above.
            result += (4 / Math.Sqrt(53)).ToString() + "   "
                + (6 / Math.Sqrt(53)).ToString() + "   "
                + (-1 / Math.Sqrt(53)).ToString() + "\r\n";
            #endregion

            #region Component to an Angle
            Vector A = 0.5 * UnitVector.i + Math.Sqrt(3) / 2 * UnitVector.j;
            Vector B = UnitVector.i;
            // B - A = (1 - 0.5, 0 - sqrt(3)/2, 0) = (0.5, about -0.866, 0).
            Vector diff = B - A;
            result += diff[0].ToString() + "   " + diff[1].ToString() + "   " + diff[2].ToString() + "\r\n";
            #endregion
        }
        #endregion
    }
}
