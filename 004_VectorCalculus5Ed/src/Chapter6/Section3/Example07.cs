/*
 * Only the textbook note is appended, and Result is null until Compute runs.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter6.Section3
{
    public class Example07
    {
        private string result;

        public Example07() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
