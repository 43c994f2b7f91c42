namespace Fenmerio.Chapter28
{
	/// <summary>
	/// Repeat the computation in Example28.06 for the circuit displayed in Figure 28.2b, 
	/// where Figure28p30.jpg represents a real battery.
	/// </summary>
	public class Example07
	{
        /// <summary>
        /// Result storage.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example07()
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
            // This appends to result, so each Compute call adds another copy of the message.
            // Before the first call Result is null.
            result += "Read the book!";
        }
	}
}
