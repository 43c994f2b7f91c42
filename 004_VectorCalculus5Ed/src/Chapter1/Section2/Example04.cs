/*
 * Measures the angle between (1,1,1) and (1,1,−1) with the library's Angle helper and appends it
 * to Result.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
{
    public class Example04
    {
        private string result;
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Vector v1 = UnitVector.i + UnitVector.j + UnitVector.k;
            Vector v2 = UnitVector.i + UnitVector.j - UnitVector.k;
            Angle ang = new Angle();
            // The dot product is 1 and both lengths are √3, so the expected angle has cosine 1/3.
            double angBet = ang.BetweenTwoVectors(v1, v2);
            result += angBet.ToString() + "\r\n";
        }
    }
}
