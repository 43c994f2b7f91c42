/*
 * Example with no computation: Compute appends a fixed note to result, and Result returns the
 * accumulated text.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section2
{
    public class Example10
    {
        private string result;


        public Example10()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            result = result + "Read the textbook.";
        }
    }
}
