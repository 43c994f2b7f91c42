/*
 * Result stays null until Compute runs; each call appends the fixed text "Read the textbook." and
 * computes nothing.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section2
{
    public class Example06
    {
        private string result;
        public Example06()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
