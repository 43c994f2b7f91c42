/*
 * Produces no computed value, only a fixed textbook reference note.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section3
{
    /// <summary>
    /// Example 4    |   Chapter 4.3    |   Page 295.
    /// </summary>
    public class Example04
    {
        private string result;
        public Example04()
        { }
        public string Result { get { return result; } }
        public void Compute()
        {
            // Result stays null until this first call.
            result += "Read the textbook.";
        }
    }
}
