/*
 * Compute only appends the text "Read the textbook." to result, once per call; Result stays null
 * before the first call.
 */
namespace VectorCalculus5Ed.Chapter2.Section6
{
    public class Example06
    {
        string result;

        public Example06()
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
