namespace VectorCalculus5Ed.Chapter2.Section2
{/// <summary>
    /// Example 15 Partial derivatives with chain rule  |   Chapter 2.2    |   Page 87.
    /// </summary>
    public class Example15
    {
        private string result;
        public Example15()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call.
            result += "Read the textbook.";
        }


    }
}
