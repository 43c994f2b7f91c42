/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter09 {
using Science.Physics.GeneralPhysics;
public class Example09 {
	string result;
	public Example09 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		result = "Read the book!";
	}
}
}
