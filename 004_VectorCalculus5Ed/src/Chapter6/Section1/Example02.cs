namespace VectorCalculus5Ed.Chapter6.Section1
{
    /// <summary>
    /// Example 2 Changes in stock market indexes    |   Chapter 6.1    |   Page 404.
    /// </summary>
    public class Example02
    {
        private string result;
        public Example02()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call.
            result += "Read the textbook.";
        }
    }
}
