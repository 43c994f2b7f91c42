/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter27
{
using Science.Physics.GeneralPhysics;

public class Example08
{
	string result;

	public string Result { get { return result; } }


	public void Compute()
	{
		result += "Read the book!";
	}
}
}
