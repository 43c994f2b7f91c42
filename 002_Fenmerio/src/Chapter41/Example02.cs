namespace Fenmerio.Chapter41
{
	/// <summary>
	/// Repeat computation in Example 41.1 for spherically symmetric state.
	/// </summary>
	public class Example02
	{
        /// <summary>
        /// Result default
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example02()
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
            // This assigns rather than appends, so repeated calls leave the same text. Result is
            // null until Compute runs.
            result = "Read the book!";
        }
	}
}
