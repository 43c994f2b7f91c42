/*
 * Returns only a fixed note sending the reader to the book.
 */
namespace Fenmerio.Chapter44 {
using Science.Physics.GeneralPhysics;

public class Example04 {
	string result ;
	public Example04 () {
		
	}
	
	public string Result { get { return result; } }
	
	public void Compute () {
		result = "Read the book!";
		
	}
}
}
