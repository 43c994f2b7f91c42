/*
 * Example02 and Example03 each only assign the same fixed message to Result when Compute runs;
 * neither performs a calculation, and Result is null before the call.
 */
namespace Fenmerio.Chapter36
{
	public class Example02
	{
		string result;

		public Example02()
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
		 result = "Read the book!";
		}
	}
	public class Example03
	{
		string result;

		public Example03()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void Compute()
		{
			result = "Read the book!";

		}
	}
}
