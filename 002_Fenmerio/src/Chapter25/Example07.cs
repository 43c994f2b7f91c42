/*
 * Compute appends a fixed message to result and does no calculation with the imported types.
 */
using Science.Mathematics.Calculus; 
using Science.Physics;
using Science.Physics.GeneralPhysics; 
namespace Fenmerio.Chapter25
{
	public class Example07
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example07()
		{
		}
		public void Compute()
		{
			result+="Read the book!";
		}
	}
}
