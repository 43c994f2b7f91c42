/*
 * Compute sets result to a fixed message; repeated calls replace it.
 */
namespace Fenmerio.Chapter38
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
			result = "Read the book!";
		}
	}
}
