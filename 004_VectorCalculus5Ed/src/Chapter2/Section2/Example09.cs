/*
 * Only appends a fixed textbook note; Result is null until Compute has run once.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section2
{
    public class Example09
    {
        private string result;

        public Example09() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
