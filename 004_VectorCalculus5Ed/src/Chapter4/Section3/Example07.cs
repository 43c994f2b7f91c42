/*
 * Example with no computation: Compute appends a fixed note to result, which Result returns; each
 * further call appends it again.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section3
{
    public class Example07
    {
        private string result;


        public Example07()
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
