/*
 * Returns the tension equation for circular motion as text, first as the force balance and then
 * solved for T.
 */
namespace Fenmerio.Chapter06 {
using Science.Physics.GeneralPhysics; 
public class Example07 {
	string result;
	public Example07 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		
		result = result +" T - mg*cos(theta) = m*v^2 /r \r\n";
		result = result + "T = m*(v^2/r+g*cos(theta))";
		
	}
}
}
