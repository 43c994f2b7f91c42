/*
 * Computes nothing. Compute appends a fixed note to Result once per call.
 */
namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example07
    {
        private string result;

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
