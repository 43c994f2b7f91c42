/*
 * Produces only a fixed note pointing the reader to the textbook; no computation is done.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section2
{
    /// <summary>
    /// Example 4 Described with words. |   Chapter 2.2    |   Page 83-84.
    /// </summary>
    public class Example04
    {
        private string result;
        public Example04()
        {}
        public string Result{get{return result;}}
        public void Compute()
        {
            // Each call appends the note again.
            result += "Read the textbook.";
        }
    }
}
