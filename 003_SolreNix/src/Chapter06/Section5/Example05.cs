/*
 * Compute does no math; it appends a fixed note, and result stays null until it is called.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter06.Section5
{
	public class Example05
	{
		private string result;
		public Example05()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			result += "Read the textbook.";
		}
	}
}
