/*
 * Applies % to (1,2,3) and (−1,0,−1) and prints the length of the result above 2√3. That value is
 * the length of their cross product (−2, −2, 2), which is √12.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example05
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Vector v1 = UnitVector.i + 2*UnitVector.j + 3 * UnitVector.k;
            Vector v2 = -1 * UnitVector.i - 1 * UnitVector.k;
            Vector product = v1 % v2;

            result += product.Length.ToString() + "\r\n";
            result += (2 * Math.Sqrt(3)).ToString() + "\r\n";
        }
    }
}
