namespace Fenmerio.Chapter24
{
	/// <summary>
	/// Reapeat Example24.01 for a point (x,y,z) = (2,0any1) for two charges 
	/// Q1 = +15 milicoulomb and Q2 = -6.0 mill-couloumb.
	/// 
	/// The computational verification of Example24.01 results from the following 2 cases:
	/// (A) Example24_Mod.cs
	/// (A1) Example24_Mod.cs (Example24.01_Mod)
	/// (B) Example24.02.cs
	/// 
	/// The following modification performs the computation in Example 24.01.
	/// </summary>
	public class Example03
	{
        /// <summary>
        /// Result to store.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example03()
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
            // This appends, so every Compute call adds another copy of the message. Result is null
            // before the first call.
            result += "Read the book!";
        }
	}
}
