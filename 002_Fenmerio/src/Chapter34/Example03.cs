using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter34
{
	/// <summary>
	/// Example 34.3
	/// </summary>
	public class Example03
	{
		private string result;

		public Example03()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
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
			// This example returns only the note to consult the book.
			result = "Read the book!";
		}
	}
}
