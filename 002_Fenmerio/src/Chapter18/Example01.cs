/*
 * Compute appends a fixed message to result, so each further call adds the text once more.
 */
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter18
{
	public class Example01
	{
		private string result;	
		public string Result
		{
			get{return result;}
		}
		public Example01()
		{
		}
		public void Compute()
		{
			result+="Read the book!";
			
		}
	}
}
