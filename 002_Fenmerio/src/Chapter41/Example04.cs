/*
 * Compute stores a fixed message in Result and calculates nothing.
 */
namespace Fenmerio.Chapter41
{
	public class Example04
	{
		private string result;

		public string Result
		{
			get{return result;}
		}
		public Example04()
		{
		}
		public void Compute()
		{
			result="Read the book!";
		}
	}
}
