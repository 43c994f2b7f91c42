/*
 * Reports the hydrogen energy level for n = 2 in eV, which is −3.4 eV under the −13.6/n² rule.
 */
namespace Fenmerio.Chapter42 {
using System;
using Science.Physics.GeneralPhysics;

public class Example03 {
	string result;
	
	public string Result { get { return result; } }
	
	public void Compute () {
		Hydrogen H = new Hydrogen();
		H.PrincipalQuantumNumber = 2;
		result = result + Convert.ToString(H.HydrogenEnergyElectronVolt) + "\r\n";
		
	}
}
}
