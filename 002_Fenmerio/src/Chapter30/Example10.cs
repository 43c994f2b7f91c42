using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;

namespace Fenmerio.Chapter30
{
	/// <summary>
	/// Example 30.10
	/// </summary>
	public class Example10
	{
		private string result;

		public Example10 ()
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
			// No computation is done here; Result is the note to read the book.
			result = "Read the book!";
		}
	}
}
