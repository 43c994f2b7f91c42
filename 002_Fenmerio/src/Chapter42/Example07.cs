/*
 * Compute assigns a fixed message to Result with no calculation; Result is null before it runs.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter42
{
	public class Example07
	{
		string result;

		public Example07()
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
         result = "Read the book!";
		}
	}
}
