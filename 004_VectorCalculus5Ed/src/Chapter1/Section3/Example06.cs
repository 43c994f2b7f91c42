/*
 * Forms (1,1,0) % (0,1,1), normalises it through UnitVector and prints its components above 1/√3
 * for comparison.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example06
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Vector v1 = UnitVector.i + UnitVector.j;
            Vector v2 = UnitVector.j + UnitVector.k;
            Vector product = v1 % v2;
            // The cross product is (1, −1, 1) with length √3, so each unit component has magnitude
            // 1/√3 ≈ 0.577. The casts below read the components through Vector's indexer.
            UnitVector unitVec = new UnitVector(product);
            result += ((Vector)unitVec)[0].ToString() + "   " + ((Vector)unitVec)[1].ToString() + "   "
                + ((Vector)unitVec)[2].ToString() + "\r\n";

            result += (1 / Math.Sqrt(3)).ToString() + "\r\n";
        }
    }
}
