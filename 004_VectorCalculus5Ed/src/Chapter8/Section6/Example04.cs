using function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section6
{/// <summary>
    /// Example 4 Using an easy closed path   | Chapter 8.6    |   Page 541.
    /// </summary>
    public class Example04
    {
        private string result;
        public Example04()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            // Result starts as null, so the appended notice is the whole text after one call.
            result += "Read the textbook.";
        }
    }
}
