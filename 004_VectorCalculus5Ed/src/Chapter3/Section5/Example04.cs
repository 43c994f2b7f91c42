/*
 * Does no computation: Compute only appends a fixed note to the result text, so Result is null
 * until the first call and gains one more copy on each later call.
 */
using System;

namespace VectorCalculus5Ed.Chapter3.Section5
{
    public class Example04
    {
        #region Private Field(s)
        private String result;
        #endregion

        #region Constructor(s)
        public Example04()
        {

        }
        #endregion

        #region Public Property
        public String Result
        {
            get { return result; }
        }
        #endregion

        #region Method(s)
        public void Compute()
        {
            result += "Read the textbook.";
        }
        #endregion
    }
}
