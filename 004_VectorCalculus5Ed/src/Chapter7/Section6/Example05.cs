/*
 * Computes nothing. Compute appends a fixed note to Result, again on each further call.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section6
{
    public class Example05
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
