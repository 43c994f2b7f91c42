/*
 * Prints the decay constant ln 2 / half-life for radium-226, which is 0.693 / 5.04576e10 ≈
 * 1.37e-11.
 */
namespace Fenmerio.Chapter44 {
using System;
using Science.Physics.GeneralPhysics;
public class Example05 {
	string result;
	public Example05 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Decay Ra226 = new Decay ();
		Ra226.HalfLife = 5.04576e10;
		result = result + Convert.ToString(Ra226.DecayConstant);
	}
}
}
