using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter26
{
	/// <summary>
	/// Example26p5 of the book.
	/// </summary>
	public class Example05
	{
        /// <summary>
        /// Result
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
