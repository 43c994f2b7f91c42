namespace VectorCalculus5Ed.Chapter2.Section5
{/// <summary>
    /// Example 6 Evaluate extreme values   |   Chapter 2.5    |   Page 111-112.
    /// </summary>
    public class Example06
    {
        private string result;
        public Example06()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call.
            result += "Read the textbook.";
        }

    }
}
