namespace Fenmerio.Chapter37
{
	/// <summary>
	/// Example 37.5
	/// </summary>
	public class Example05
	{
		private string result;

		public Example05()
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
			// Nothing is computed; Result holds the note telling the reader to consult the book.
			result = "Read the book!";
		}
	}
}
