/*
 * Solves a one-loop circuit with a 6 V source, a −12 V source and resistors of 8 Ω and 10 Ω using
 * Kirchhoff's rules. It then prints the loop current and the power in each resistor.
 */
namespace Fenmerio.Chapter28 {
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
public class Example08 {
	string result;
	
	public string Result { get { return result; } }
	
	
	public void Compute () {
		Circuit circuit = new Circuit ();
		circuit.NumberOfJunctions = 1;
		
		ElectricPotential[] junctionPotential = new ElectricPotential [1];
		junctionPotential[0]=new ElectricPotential();
		// The single junction serves as the zero reference for potentials.
		junctionPotential[0].V = 0.0;
		
		circuit.PotentialAtJunction = junctionPotential;
		
		circuit.NumberOfSegments = 1;
		
		ElectricCurrent[] current = new ElectricCurrent [1];
		current[0] = new ElectricCurrent ();
		current[0].VariableQ = true;//Important
		// The segment starts and ends at junction 0, which closes the loop on itself.
		current[0].FromJunction = 0;
		current[0].ToJunction = 0;
		
		circuit.Current = current;
		
		circuit.Segment = 0;
		
		ElectricPotentialDifference Vbattery = new ElectricPotentialDifference();
		Vbattery.V = 6.0;
		
		Resistance R1= new Resistance ();
		R1.Ohm = 8.0;
		
		ElectricPotentialDifference E1 = new ElectricPotentialDifference();
		E1.V = -12.0;
		
		Resistance R2= new Resistance ();
		R2.Ohm = 10.0;
		
		// Elements are added in the order met going around the loop. The net source voltage is 6 −
		// 12 = −6 V across 18 Ω, so the current has a size of 1/3 A.
		circuit.Add(Vbattery);
		circuit.Add(R1);
		circuit.Add(E1);
		circuit.Add(R2);
		
		circuit.KirchhoffRule();
		
		result = result + Convert.ToString(current[0].A) + "\r\n";
		
		// I²R gives about 0.889 W in R1 and 1.111 W in R2. KirchhoffRule runs first so that
		// current[0] holds the solved value.
		ElectricPower power1 = new ElectricPower (R1, current[0]);
		ElectricPower power2 = new ElectricPower (R2, current[0]);
		
		result = result + Convert.ToString(power1.W) + "\r\n";
		result = result + Convert.ToString(power2.W) + "\r\n";
	}
	
}
}
