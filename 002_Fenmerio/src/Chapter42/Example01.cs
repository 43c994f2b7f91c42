namespace Fenmerio.Chapter42
{
	/// <summary>
	/// Repeat computation in Example 42.1 for spherically symmetric state.
	/// </summary>
	public class Example01
	{
        /// <summary>
        /// result default
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example01()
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
