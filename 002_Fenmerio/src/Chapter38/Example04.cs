/*
 * Compute only writes a fixed message into Result; before the call, Result is null.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter38
{
	public class Example04
	{
		string result;

		public Example04()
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
