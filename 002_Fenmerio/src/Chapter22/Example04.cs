/*
 * Computes the Carnot efficiency 1 − Tc/Th for reservoirs at 500 K and 300 K; 1 − 300/500 gives
 * 0.4.
 */
namespace Fenmerio.Chapter22 {
using System;
using Science.Physics.GeneralPhysics;
public class Example04 {
	string result;
	public Example04 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Temperature Th = new Temperature ();
		Th.K = 500.0;
		Temperature Tc = new Temperature ();
		Tc.K = 300.0;
		
		double effi = 1.0-Tc.K/Th.K;
		
		result = result + Convert.ToString(effi) + "\r\n";
		
	}
}
}
