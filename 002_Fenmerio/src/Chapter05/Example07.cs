/*
 * Computes the acceleration of 10 kg and 20 kg bodies pushed together by 100 N, and the force on
 * the 20 kg body, each printed beside a hand-worked check.
 */
namespace Fenmerio.Chapter05 {
using System;
using Science.Physics.GeneralPhysics;
public class Example07 {
	string result;
	public Example07 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Mass mA = new Mass ();
		mA.kg = 10.0;
		Mass mB = new Mass ();
		mB.kg = 20.0;
		Mass m = new Mass ();
		m.kg = mA.kg + mB.kg;
		
		Force[] F = new Force [1];
		F[0] = new Force ();
		F[0].X = 100.0;
		
		TotalForce totalForceOnSystem = new TotalForce (F);
		
		// 100 N over 30 kg gives about 3.33 m/s², which the second value on the line repeats by
		// direct division.
		Acceleration accelerationOfSystem = new Acceleration (m, totalForceOnSystem);
		
		result = result + Convert.ToString(accelerationOfSystem.X);
		result = result + " "+ Convert.ToString(totalForceOnSystem.X/(mA.kg + mB.kg));
		
		result = result + "\r\n";
		
		// 20 kg × 3.33 m/s² ≈ 66.7 N, again matched by the hand formula printed next to it.
		Force on_B = new Force (mB, accelerationOfSystem);
		result = result + Convert.ToString(on_B.X);
		result = result + " "+ Convert.ToString(mB.kg * totalForceOnSystem.X/(mA.kg + mB.kg));
		
	}
}
}
