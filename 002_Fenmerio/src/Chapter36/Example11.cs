/*
 * Compute sets result to a fixed message; repeated calls replace it.
 */
namespace Fenmerio.Chapter36
{
	public class Example11
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example11()
		{
		}
		public void Compute()
		{
			result = "Read the book!";
		}
	}
}
