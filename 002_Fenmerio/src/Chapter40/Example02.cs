/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter40 {
using Science.Physics.GeneralPhysics;
public class Example02 {
	string result;
	public Example02 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		result = "Read the book!";
	}
}
}
