/*
 * Compute appends one fixed number to result on every call, formatted with the current culture; no
 * physics is computed.
 */
using System;

namespace Fenmerio.Chapter14
{
    // Example 14-7
    public class Example07
    {
        private string result;
        public Example07()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            result += Convert.ToString(4.130597014925373);
        }
    }
}
