/*
 * Compute only appends a note sending the reader to the textbook; repeated calls append it again.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section5
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
