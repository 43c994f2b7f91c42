/*
 * Adds two three-component vectors and scales one by −2, then appends each result's components to
 * a text buffer that Result exposes. Result stays null until Compute runs.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example04
    {
        /// <summary>
        /// Starts as null, which += treats as empty. Each Compute call appends to it again rather
        /// than replacing it.
        /// </summary>
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Vector vec1 = new Vector(3);
            vec1[0] = 3;
            vec1[1] = 2;

            Vector vec2 = new Vector(3);
            vec2[0] = 2;
            vec2[1] = 0;

            Vector result1 = vec1 + vec2;
            result += result1[0].ToString() + "   " + result1[1].ToString() + "   " + result1[2].ToString() + "\r\n";

            Vector result2 = -2 * vec1;
            result += result2[0].ToString() + "   " + result2[1].ToString() + "   " + result2[2].ToString() + "   ";
        }
    }
}
