/*
 * Compute only appends the text "Read the textbook." to result, once per call; Result stays null
 * before the first call.
 */
namespace VectorCalculus5Ed.Chapter4.Section4
{
    public class Example03
    {
        string result;

        public Example03()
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
