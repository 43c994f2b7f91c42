/*
 * Example with no computation: Compute appends a fixed note to result, and Result returns the
 * accumulated text.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section1
{
    public class Example04
    {
        private string result;


        public Example04()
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
