/*
 * No calculation is made; Compute only appends a textbook reference, and repeated calls repeat it.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section4
{
    public class Example03
    {
        private string result;

        public Example03() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
