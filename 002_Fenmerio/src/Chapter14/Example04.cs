using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter14
{
	/// <summary>
	/// Example 14.4
	/// </summary>
	public class Example04
	{
		private string result;

		public Example04 ()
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
			// This example has no computed solution; Result always holds the note for the reader.
			result = "Read the book!";
		}
	}
}
