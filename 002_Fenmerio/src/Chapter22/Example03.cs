using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter22
{
	/// <summary>
	/// Compute the electric field at a point located at the (-x, -z)-plane. 
	/// </summary>
	public class Example03
	{
        /// <summary>
        /// Result.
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
            // This appends, so every Compute call adds another copy. Result is null before the
            // first call.
            result += "Read the book!";
        }
	}
}
