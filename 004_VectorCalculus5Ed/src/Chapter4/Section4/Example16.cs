namespace VectorCalculus5Ed.Chapter4.Section4
{/// <summary>
    /// Example 16 Using boundary conditions to evaluate constants  |   Chapter 4.4    |   Page 312.
    /// </summary>
    public class Example16
    {
        private string result;
        public Example16()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call.
            result += "Read the textbook.";
        }
    }

    /// <summary>
    /// Example 5 An integrand ratio (2 ways) to show multiples of the gradient of f.
    ///  |   Chapter 4.4    |   Page 308.
    /// </summary>
    public class Example05
    {
        private string result;
        public Example05()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call; this
            // class is in the same file as Example16.
            result += "Read the textbook.";
        }


    }
}
