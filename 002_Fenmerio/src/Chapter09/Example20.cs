/*
 * Compute stores only a fixed message in Result; no calculation is done, and Result is null before
 * the call.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	public class Example20
	{
		string result;

		public Example20()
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
