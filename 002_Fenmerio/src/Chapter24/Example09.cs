/*
 * Compute appends a fixed message to Result, which is null before the first call; repeated calls
 * repeat the text.
 */
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;

namespace Fenmerio.Chapter24
{
	public class Example09
	{
		string result;

		public Example09()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}


		public void  Compute()
		{
		result += "Read the book!";
		}
	}
}
