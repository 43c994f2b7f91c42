/*
 * Compute sets Result to a fixed message and nothing else; before that call Result is null.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter35
{
	public class Example02
	{
		string result;

		public Example02()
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
