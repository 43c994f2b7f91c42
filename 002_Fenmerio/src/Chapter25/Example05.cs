namespace Fenmerio.Chapter25
{
    /// <summary>
    /// Parallel plate capacitor. See Figure Example25p5 of the book. 
    /// </summary>
    public class Example05
	{
        /// <summary>
        /// Result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example05()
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
