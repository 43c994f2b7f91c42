/*
 * Compute only stores a fixed message in Result, with no physics types involved.
 */
using Science.Physics;
using Science.Physics.GeneralPhysics; 
namespace Fenmerio.Chapter05
{
	public class Example08
	{
		private string result;
	
		public string Result
		{
			get{return result;}
		}
		public Example08()
		{
		}
		public void Compute()
		{
			result="Read the book!";
		}
	}
}
