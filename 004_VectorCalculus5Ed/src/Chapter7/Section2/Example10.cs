/*
 * Nothing is calculated here; each call appends the same textbook note to Result.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example10
    {
        private string result;

        public Example10() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
