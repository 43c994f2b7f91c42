/*
 * Compute appends the fixed text "Read the book!" to result, so repeated calls repeat it.
 */
namespace Fenmerio.Chapter17
{
    // Example 17-9
    public class Example09
    {
        private string result;
        public Example09()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result += "Read the book!";
        }
    }
}
