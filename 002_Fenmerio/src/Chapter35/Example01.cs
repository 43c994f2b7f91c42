/*
 * Compute overwrites Result with a fixed message; no quantities are built or computed here.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter35
{
	public class Example01
	{
		string result;

		public Example01()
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
