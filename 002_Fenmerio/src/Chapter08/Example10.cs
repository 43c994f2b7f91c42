using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
	/// <summary>
	/// Example 8.10
	/// </summary>
	public class Example10
	{
		private string result;

		public Example10()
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
		public void Compute()
		{
			// No computed solution; the result is a note to consult the book.
			result = "Read the book!";
		}
	}
}
