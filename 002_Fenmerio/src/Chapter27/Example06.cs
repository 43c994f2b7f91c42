namespace Fenmerio.Chapter27
{
	/// <summary>
	/// The time response of an RL circuit with an applied constant emf is displayed in Figure Example27p6.
	/// </summary>
	public class Example06
	{
        /// <summary>
        /// Result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example06()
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
