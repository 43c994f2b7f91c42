/*
 * Compute replaces result with the fixed text "Read the book!"; no value is calculated here.
 */
namespace Fenmerio.Chapter05
{
    // Example 5-11
    public class Example11
    {
        private string result;
        public Example11()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result = "Read the book!";
        }
    }
}
