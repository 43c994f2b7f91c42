/*
 * Compute does no math; it appends a fixed note, and result stays null until it is called.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section3
{
	public class ExampleA
	{
		private string result;
		public ExampleA()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			result += "Read the textbook.";
		}
	}
}
