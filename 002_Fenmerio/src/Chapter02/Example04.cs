/*
 * Returns a fixed two-line statement of how velocity and acceleration relate to position and time;
 * nothing is calculated.
 */
namespace Fenmerio.Chapter02 {
using Science.Physics.GeneralPhysics;
public class Example04 {
	string result;
	public Example04 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		result = "v is a derivative of x with respect to t\r\n";
		result = result + "a is a derivative of v with respect to t\r\n";
	}
}
}
