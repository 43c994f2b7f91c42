using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter38
{
	/// <summary>
	/// Example 38.6
	/// </summary>
	public class Example06
	{
		private string result;

		public Example06()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		///
		public string Result
		{
			get
			{return result;}
		}
		
		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			// Result is only set to a note, since nothing is computed here.
			result = "Read the book!";
		}
	}

}
