/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter25 {
using Science.Physics.GeneralPhysics;
public class Example06 {
	string result;
	public Example06 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		result += "Read the book!";
	}
}
}
