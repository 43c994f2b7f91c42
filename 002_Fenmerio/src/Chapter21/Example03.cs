/*
 * Compresses an ideal gas adiabatically from 0.8 L to 0.06 L, keeping PV^γ constant with γ = 1.4.
 * It then prints the final pressure in atmospheres and the final temperature in °C.
 */
namespace Fenmerio.Chapter21 {
using System;
using Science.Physics.GeneralPhysics;
public class Example03 {
	string result;
	public Example03 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		IdealGas initialGas = new IdealGas (); 
		initialGas.Temperature = 293.0;
		initialGas.Volume = 0.8e-3;
		initialGas.Pressure = 1.013e5;
		initialGas.RatioOfSpecificHeats = 1.4;


		IdealGas finalGas = new IdealGas ();
		finalGas.Volume = 6.0e-5;
		// The volume ratio is 13.33, and 13.33^1.4 ≈ 37.6, so the final pressure is about 37.6
		// atm.
		finalGas.Pressure = initialGas.Pressure*Math.Pow(initialGas.Volume/finalGas.Volume, initialGas.RatioOfSpecificHeats);
		// From the gas law, T2 = T1·P2V2/(P1V1) = 293 × 37.6 / 13.33 ≈ 826 K, printed as about 553
		// after subtracting 273.
		finalGas.Temperature = initialGas.Temperature*finalGas.Pressure*finalGas.Volume/initialGas.Pressure/initialGas.Volume;
		
		result = result + Convert.ToString(finalGas.Pressure/1.013e5) + "\r\n";
		result = result + Convert.ToString(finalGas.Temperature-273.0) + "\r\n";
	}
}
}
