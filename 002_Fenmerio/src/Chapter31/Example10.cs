/*
 * Compute stores a fixed message in Result and performs no physics calculation at all.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter31
{
	public class Example10
	{
		string result;

		public Example10()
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
