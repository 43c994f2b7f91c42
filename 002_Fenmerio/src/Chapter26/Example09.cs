/*
 * Compute appends a fixed message to result, so Result holds it once for each call made.
 */
using Science.Mathematics.Calculus; 
using Science.Physics;
using Science.Physics.GeneralPhysics;
using FuncScalarOfVec = Science.Physics.GeneralPhysics.Scalar.FunctionOfPosition;
namespace Fenmerio.Chapter26
{
	public class Example09
	{
		private string result;
	
	
		public string Result
		{
			get{return result;}
		}
		public Example09()
		{
		}
		public void Compute()
		{
			
			result+="Read the book!";
		}
	}
}
