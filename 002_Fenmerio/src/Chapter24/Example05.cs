/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter24 {
using Science.Physics.GeneralPhysics;
public class Example05 {
	string result;
	public Example05 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		result += "Read the book!";
	}
}
}
