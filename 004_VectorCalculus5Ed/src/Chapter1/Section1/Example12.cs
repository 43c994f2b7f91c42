/*
 * Computes nothing: every Compute call appends the same note referring the reader to the textbook.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example12
    {
        private string result;

        public Example12() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
