/*
 * Finds the total relativistic energy of an electron at 0.25c in eV: γ ≈ 1.033 times about 0.511
 * MeV gives roughly 5.28 × 10⁵ eV.
 */
namespace Fenmerio.Chapter39 {
using System;
using Science.Physics.GeneralPhysics;
public class Example11 {
	string result;
	public Example11 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Velocity v = new Velocity ();
		v.X = 0.25*Constant.SpeedOfLightInVacuum;
		
		Mass restMass = new Mass ();
		restMass.kg = Constant.ElectronMass;
		
		double totalEnergy = Relativity.TotalEnergy(restMass, v) ;
		// Dividing joules by the elementary charge converts them to eV.
		result = result + Convert.ToString(totalEnergy/Constant.ElementaryCharge) + "\r\n";
	}
}
}
