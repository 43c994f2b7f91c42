/*
 * Compute only assigns a fixed message to Result; repeated calls leave the same text.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	public class Example13
	{
		string result;

		public Example13()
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
