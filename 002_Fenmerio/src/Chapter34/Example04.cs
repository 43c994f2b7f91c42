namespace Fenmerio.Chapter34
{
	/// <summary>
	/// Book example with no computation; only a pointer text is returned.
	/// </summary>
	public class Example04 
	{//Example 34.4 P.1091
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			result = "Read the book!";
		}
	}
}
