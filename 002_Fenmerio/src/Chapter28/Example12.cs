/*
 * Compute replaces result with the fixed text "Read the book!"; no value is calculated here.
 */
namespace Fenmerio.Chapter28
{
    // Example 28-12
    public class Example12
    {
        private string result;
        public Example12()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result = "Read the book!";
        }
    }
}
