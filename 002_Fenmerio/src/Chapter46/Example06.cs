/*
 * Computes the critical density 3H²/(8πG). It also divides by c² and by the square of the seconds
 * in a 365-day year to reconcile the units.
 */
namespace Fenmerio.Chapter46 {
using System;
using Science.Physics.GeneralPhysics;
public class Example06 {
	string result;
	public Example06 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		double c0 = Constant.SpeedOfLightInVacuum;
		// 365 × 24 × 3600 = 31,536,000 seconds.
		double unitConversion = 365.0*24.0*3600.0;//We need to convert units
		double H = Constant.HubbleConstantLightYear;
		double G =Constant.GravitationalConstant;
		double criticalDensity = 3.0*H*H/(8.0*Math.PI*G*c0*c0)/unitConversion/unitConversion;
		
		result = result + Convert.ToString(criticalDensity);
	}
}
}
