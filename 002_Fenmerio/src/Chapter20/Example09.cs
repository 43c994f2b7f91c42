using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter20
{
	/// <summary>
	/// Book example with no computation; only a pointer text is returned.
	/// </summary>
	public class Example09
	{//Example 20.9 P.625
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
