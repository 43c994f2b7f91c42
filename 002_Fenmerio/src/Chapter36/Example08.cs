/*
 * Compute replaces result with the fixed text "Read the book!"; no value is calculated here.
 */
namespace Fenmerio.Chapter36
{
    // Example 36-8
    public class Example08
    {
        private string result;
        public Example08()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result = "Read the book!";
        }
    }
}
