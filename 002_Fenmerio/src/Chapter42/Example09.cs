using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter42
{
	/// <summary>
	/// Example 42.9
	/// </summary>
	public class Example09
	{
		private string result;

		public Example09()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		///
		public string Result
		{
			get
			{
				return result;
			}
		}
		
		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{

			// No computed solution for this example; Result is set to a note.
			result = "Read the book!";

		}
	}
}
