namespace Fenmerio.Chapter31
{
	/// <summary>
	/// Repeat the computation in Example09.01 for a given set of {base, a, b} variables.
	/// </summary>
	public class Example09
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example09()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            // This assigns rather than appends, so repeated calls give the same text. Result stays
            // null until Compute runs.
            result = "Read the book!";
        }
	}
}
