/*
 * Appends a fixed textbook note; no value is computed.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section6
{
    public class Example02
    {
        private string result;

        public Example02() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
