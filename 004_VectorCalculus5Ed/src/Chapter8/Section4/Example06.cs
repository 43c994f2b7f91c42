/*
 * Example with no computation: Compute appends a fixed note to result, and Result returns the
 * accumulated text.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter8.Section4
{
    public class Example06
    {
        private string result;


        public Example06()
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
