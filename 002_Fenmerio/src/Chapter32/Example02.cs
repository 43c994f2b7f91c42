/*
 * Computes the inductance of a 300-turn coil from its flux per ampere. It then prints the voltage
 * across that coil at t = 1 s, for a current that rises as 50·t.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter32
{
	public class Example02 
	{//Example 32.2 P.1046
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			ElectricCurrent p_I=new ElectricCurrent();
			p_I.A=1;
			MagneticFlux p_MagneticFlux=new MagneticFlux();
			// This is the flux for 1 A: area 4e-4 times μ0·300/0.25, the field of 300 turns spread
			// over 0.25. Multiplying by p_I.A keeps the flux proportional to the current.
			p_MagneticFlux.Wb=(4e-4)*Constant.PermeabilityOfFreeSpace*300/(0.25)*p_I.A;
			Inductance p_Inductance=new Inductance(p_MagneticFlux,p_I);
			p_Inductance.NumberOfTurns=300;
	
			result+=Convert.ToString(p_Inductance.H)+"\r\n";
			
			
			// Cur makes the current a function of time, so the potential difference is built from
			// how it changes rather than from one fixed value.
			Scalar.FunctionOfTime p_FunctionOfTime=new Scalar.FunctionOfTime(Cur);
			ElectricCurrent p_E=new ElectricCurrent();
			p_E.ScalarFunctionOfTime=p_FunctionOfTime;
			
			Time p_Time=new Time();
			p_Time.s=1;
			ElectricPotentialDifference p_v=new ElectricPotentialDifference(p_Inductance,p_E,p_Time);
			result+=Convert.ToString(p_v.V);
		}
		private Scalar Cur(Time t){
			Scalar s= new Scalar();
			s.Magnitude=50*t.s;
			return s;
		}
	}
}
