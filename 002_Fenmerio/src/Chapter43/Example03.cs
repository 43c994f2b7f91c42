/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter43 {
using Science.Physics.GeneralPhysics;

public class Example03 {
	string result ;
	public Example03 () {
		
	}
	
	public string Result { get { return result; } }
	
	public void Compute () {
		result = "Read the book!";
	}
}
}
