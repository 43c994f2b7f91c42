namespace Fenmerio.Chapter30
{
	/// <summary>
	/// Book example with no computation; only a pointer text is returned.
	/// </summary>
	public class Example11 
	{//Example 30.11 	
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
