namespace Fenmerio.Chapter07
{
	/// <summary>
	/// Book example with no computation; only a pointer text is returned.
	/// </summary>
	public class Example10
	{//Example 7.9 P.187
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
