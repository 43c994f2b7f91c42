/*
 * Result is null before Compute; Compute only appends "Read the textbook." and repeats it on each
 * call.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section6
{
    public class Example08
    {
        private string result;
        public Example08()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
