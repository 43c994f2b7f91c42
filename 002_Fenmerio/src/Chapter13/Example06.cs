/*
 * Compute replaces result with the fixed text "Read the book!"; no value is calculated here.
 */
namespace Fenmerio.Chapter13
{
    // Example 13-6
    public class Example06
    {
        private string result;
        public Example06()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result = "Read the book!";
        }
    }
}
