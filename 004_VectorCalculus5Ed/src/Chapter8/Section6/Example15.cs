namespace VectorCalculus5Ed.Chapter8.Section6
{
    /// <summary>
    /// Example 15 Using Stokes’ theorem to generalize path independence
    ///   |   Chapter 8.6    |   Page 552.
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
