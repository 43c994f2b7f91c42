/*
 * Gets the reactance of an 8e-6 F capacitor at 60 Hz and the current that 150 V drives through it.
 * Both values are written on one line, separated by spaces.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter33
{
	public class Example03 
	{//Example 33.3 P.1061
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Frequency lFinal = new Frequency();
			lFinal.Hz=60;
			ElectricPotentialDifference lV = new ElectricPotentialDifference();
			lV.V=150;
			Capacitance lCapacitance = new Capacitance();
			lCapacitance.F=8e-6;
			double lReactance=lCapacitance.Reactance(lFinal);
			result+=Convert.ToString(lReactance);
			
			ElectricCurrent lI=new ElectricCurrent();
			// Ohm's law, with the reactance in place of a resistance.
			lI.A=lV.V/lReactance;
			result+="    "+Convert.ToString(lI.A);
		}
	}
}
