/*
 * Computes nothing. Compute only appends a fixed note to Result, and each further call appends it
 * again.
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example16
    {
        string result;

        public string Result
        {
            get
            {
                return result;
            }
        }

        public void Compute()
        {
            result += "Read the textbook.";
        }
    }
}
