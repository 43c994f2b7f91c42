/*
 * Compute just sets Result to a fixed message; repeated calls produce the same text.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter39
{
	public class Example05
	{
		string result;

		public Example05()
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
