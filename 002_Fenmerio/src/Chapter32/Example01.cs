namespace Fenmerio.Chapter32
{
	/// <summary>
	/// Example 32.1
	/// </summary>
	public class Example01
	{
		private string result;

		public Example01 ()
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
			// The note is returned because no solution is computed for this example.
			result = "Read the book!";
		}
	}
}
