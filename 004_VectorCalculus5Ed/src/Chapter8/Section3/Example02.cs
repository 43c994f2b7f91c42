/*
 * Returns only a fixed note sending the reader to the textbook.
 */
namespace VectorCalculus5Ed.Chapter8.Section3
{
    /// <summary>
    /// Example 2    |   Chapter 8.3.
    /// </summary>
    public class Example02
    {
        private string result;
        public Example02()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result is null before this runs.
            result += "Read the textbook.";
        }
    }
}
