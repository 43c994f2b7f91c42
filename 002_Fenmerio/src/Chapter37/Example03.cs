/*
 * Compute stores a fixed message in Result and does no calculation; Result is null before.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter37
{
	public class Example03
	{
		string result;

		public Example03()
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
