/*
 * Example with no computation: Compute appends a fixed note to result, and Result returns the
 * accumulated text.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter8.Section2
{
    public class Example05
    {
        private string result;


        public Example05()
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
