using Science.Physics.GeneralPhysics;


namespace Fenmerio.Chapter36
{
	/// <summary>
	/// Example 36.15
	/// </summary>
	public class Example15
	{
		private string result;

		public Example15()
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
			// No computed solution exists for this example, so only the note is returned.
			result = "Read the book!";
		}
	}
}
