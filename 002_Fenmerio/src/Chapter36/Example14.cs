/*
 * Compute appends a fixed message to Result, so calling it twice leaves the message twice.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	public class Example14
	{
		string result;

		public Example14()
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
