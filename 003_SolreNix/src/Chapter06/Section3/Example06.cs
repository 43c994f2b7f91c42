/*
 * Compute does no math; it appends a fixed note, and result stays null until it is called.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section3
{
	public class Example06
	{
		private string result;
		public Example06()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			result += "Read the textbook.";
		}
	}
}
