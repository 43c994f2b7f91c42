/*
 * Compute does no math; it appends a fixed note, and result stays null until it is called.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter05.Section1
{
	public class ExampleB
	{
		private string result;
		public ExampleB()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			result += "Read the textbook.";
		}
	}
}
