/*
 * Compute stores a fixed message in Result; no calculation is done.
 */
namespace Fenmerio.Chapter43
{
	public class Example05
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example05()
		{
		}
		public void Compute()
		{
			result="Read the book!";
		}
		
	}
}
