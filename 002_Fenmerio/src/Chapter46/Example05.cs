/*
 * Applies Hubble's law d = v / H to a recession speed of 0.55c and reports the distance, labelled
 * in light-years.
 */
namespace Fenmerio.Chapter46 {
using System;
using Science.Physics.GeneralPhysics;
public class Example05 {
	string result;
	public Example05 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Velocity v = new Velocity ();
		v.X = Constant.SpeedOfLightInVacuum*0.55;
		Length d = new Length ();
		d.Magnitude = v.mPERs/Constant.HubbleConstantLightYear;
		
		result = result + Convert.ToString(d.Magnitude ) + " LightYear";


	}
}
}
