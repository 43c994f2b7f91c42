/*
 * Compute only appends the fixed text "Read the textbook." to result, once for every call.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section3
{
    public class Example04
    {
        private string result;
        public Example04()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
