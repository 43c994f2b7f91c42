namespace Fenmerio.Chapter09
{
	/// <summary>
	/// Repeat the study in Section9.6.2 for two slits of finite width.
	/// </summary>
	public class Example19
	{
        /// <summary>
        /// sting
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example19()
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
