/*
 * Compute performs no calculation and appends "Read the textbook." to result, once per call.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter4.Section1
{
    public class Example04
    {
        private string result;
        public Example04()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
