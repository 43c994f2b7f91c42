/*
 * Compute appends a fixed message to Result, so each further call adds the text again.
 */
namespace Fenmerio.Chapter02
{
	public class Example09
	{
		string result;

		public Example09()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
		  result += " Read the book!";
		}
	}
}
