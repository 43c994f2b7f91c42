using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	/// <summary>
	/// Book example with no computation; only a pointer text is returned.
	/// </summary>
	public class Example16
	{//Example 36.16 P.1217
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			result+="Read the book!";
		}
	}
}
