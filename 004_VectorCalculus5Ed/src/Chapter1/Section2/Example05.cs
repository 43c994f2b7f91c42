/*
 * Checks the Cauchy–Schwarz inequality numerically. (−1,1,1)·(3,0,1) = −2, so the line reads 2 <=
 * √3·√10 ≈ 5.48.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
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
            Vector float1 = -1.0 * UnitVector.i + UnitVector.j + UnitVector.k;
            Vector float2 = 3.0 * UnitVector.i + UnitVector.k;
            // Multiplying two Vectors yields a double here, their dot product.
            double dotFloat = float1 * float2;
            result += Math.Abs(dotFloat).ToString() + " <= " + (float1.Length * float2.Length) +"\r\n";
        }
    }
}
