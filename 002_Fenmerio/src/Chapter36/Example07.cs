/*
 * Compute replaces result with the fixed text "Read the book!"; no value is calculated here.
 */
namespace Fenmerio.Chapter36
{
    // Example 36-7
    public class Example07
    {
        private string result;
        public Example07()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result = "Read the book!";
        }
    }
}
