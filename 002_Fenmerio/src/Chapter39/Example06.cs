using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter39
{
	/// <summary>
	/// Example 39.6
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


			// This example only returns a note to consult the book.
			result = "Read the book!";


		}
	}
}
