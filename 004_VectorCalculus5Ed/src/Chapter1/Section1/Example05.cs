/*
 * Scales a vector by −2, then applies % to two vectors built from vec1 and vec2. The components of
 * both results are appended to Result.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example05
    {
        string result;
        public string Result
        {
            get
            { return result; }
        }

        public void Compute()
        {
            Vector vec1 = new Vector(3);
            vec1[0] = -1;
            vec1[1] = 1;
            vec1[2] = 2;

            Vector result1 = -2 * vec1;
            result += result1[0].ToString() + "   " + result1[1].ToString() + "   " + result1[2].ToString() + "\r\n";

            Vector vec2 = new Vector(3);
            vec2[0] = 3;
            vec2[1] = 5;
            vec2[2] = 7;

            // 1.0 / 3 forces double division, where 1 / 3 would be the integer 0. Here vec1 −
            // vec2/3 = (−2, −2/3, −1/3) and 3·vec1 − vec2 = (−6, −2, −1), so the second vector is
            // exactly three times the first.
            Vector result2 = (vec1 - 1.0 / 3 * vec2) % (3 * vec1 - vec2);
            result += result2[0].ToString() + "   " + result2[1].ToString() + "   " + result2[2].ToString() + "   ";
        }
    }
}
