/*
 * Compute only appends the text "Read the textbook." to result, once per call; Result stays null
 * before the first call.
 */
namespace VectorCalculus5Ed.Chapter4.Section1
{
    public class Example01
    {
        string result;

        public Example01()
        {
        }

        // property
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
