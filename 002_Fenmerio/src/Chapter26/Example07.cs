/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter26 {
using Science.Physics.GeneralPhysics;
public class Example07 {
	string result;
	public Example07 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		result += "Read the book!";
	}
}
}
