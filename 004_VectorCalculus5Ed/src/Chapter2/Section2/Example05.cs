namespace VectorCalculus5Ed.Chapter2.Section2
{
    /// <summary>
    /// Example 5 Pulling the wool over someone’s eyes  |   Chapter 2.2    |   Page 84.
    /// </summary>
    public class Example05
    {
        private string result;
        public Example05()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call and
            // repeats on each further call.
            result += "Read the textbook.";
        }


    }
}
