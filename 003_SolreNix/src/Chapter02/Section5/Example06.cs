/*
 * Compute appends a fixed sentence to the text that Result exposes.
 */
using Science;

namespace SolreNix.Chapter02.Section5
{
    public class Example06
    {
        string result;

        public Example06()
        {

        }

        public string Result
        {
            get { return this.result; }
        }

        public void Compute()
        {
            // A null result counts as empty here, and each call appends the sentence again.
            this.result += "Read the textbook.";
        }
    }
}
