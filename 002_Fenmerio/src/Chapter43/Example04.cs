/*
 * Finds the Fermi energy of sodium from an electron concentration of 5.9e28 per m³ and prints it
 * in eV.
 */
namespace Fenmerio.Chapter43 {
using System;
using Science.Physics.GeneralPhysics;

public class Example04 {
	string result ;
	public Example04 () {
		
	}
	
	public string Result { get { return result; } }
	
	public void Compute () {
		Solid sodium = new Solid ();
		sodium.ElectronConcentration = 5.9e28;
		// This must run before FermiEnergy is read; the joule result is then divided by e.
		sodium.FindFermiEnergy ();
		double fermiEnergyElectronVolt = sodium.FermiEnergy/Constant.ElementaryCharge;
		result = result + Convert.ToString(fermiEnergyElectronVolt) +"\r\n";
	}
}
}
