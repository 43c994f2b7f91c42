/*
 * Only writes a fixed note referring the reader to the textbook.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section2
{
    /// <summary>
    /// Example 3    |   Chapter 4.2    |   Page 280.
    /// </summary>
    public class Example03
    {
        private string result;
        public Example03()
        { }
        public string Result { get { return result; } }
        public void Compute()
        {
            // Because it appends, repeated calls repeat the note.
            result += "Read the textbook.";
        }
    }
}
