/*
 * Compute assigns a fixed message to Result and builds no physics objects; Result starts null.
 */
using Science.Physics.GeneralPhysics;


namespace Fenmerio.Chapter44
{
	public class Example09
	{
		string result;

		public Example09()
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
