/*
 * Compute does no math; it appends a fixed note, and result stays null until it is called.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter03.Section5
{
	public class ExampleC
	{
		private string result;
		public ExampleC()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			result += "Read the textbook.";
		}
	}
}
