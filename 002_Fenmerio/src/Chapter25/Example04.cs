namespace Fenmerio.Chapter25
{
	/// <summary>
	/// Combination of Capacitors. See also Example25p4_FigureExample25p4.jpg of the book
	/// </summary>
	public class Example04
	{
        /// <summary>
        /// Result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example04()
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
            // This appends, so every Compute call adds another copy. Result is null before the
            // first call.
            result += "Read the book!";
        }
	}
}
