namespace VectorCalculus5Ed.Chapter8.Section3
{
    /// <summary>
    /// Example 3 A fluid flow problem   |   Chapter 8.3    |   Page 514.
    /// </summary>
    public class Example03
    {
        private string result;
        public Example03()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call.
            result += "Read the textbook.";
        }
    }
}
