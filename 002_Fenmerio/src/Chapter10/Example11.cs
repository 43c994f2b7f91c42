/*
 * Compute only writes a fixed message into Result and does no calculation; Result is null until
 * then.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	public class Example11
	{
		string result;

		public Example11()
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
