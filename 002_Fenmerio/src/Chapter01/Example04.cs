/*
 * Converts a distance of 38 m and a time of 1 s to miles and hours, and reports their ratio as an
 * average speed.
 */
namespace Fenmerio.Chapter01 {
using System;
using Science.Physics.GeneralPhysics;
public class Example04 {
	string result;
	public Example04 () {
	}
	public string Result { get { return result; } }
	
	
	public void Compute () {
		Length d = new Length ();
		d.m = 38.0;
		Time t = new Time ();
		t.s = 1.0;
		
		double averageSpeed = Unit.mTOmile(d)/Unit.sTOhour(t);
		result = Convert.ToString(averageSpeed);
	}
}
}
