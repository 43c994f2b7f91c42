/*
 * Computes the horizontal range of a body moving at 40 m/s horizontally that falls 100 m, by
 * solving 100 − g·t²/2 = 0 for t.
 */
namespace Fenmerio.Chapter04 {
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
public class Example06 {
	string result;
	public Example06 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Velocity v0x = new Velocity ();
		v0x.X = 40.0;
		
		PolynomialFunction tGivenY = new PolynomialFunction () ;
		tGivenY.MaximumPower = 2;
		tGivenY.Which = 0 ;
		tGivenY.Coefficient = 100.0 ;
		tGivenY.Which = 1 ;
		tGivenY.Coefficient = 0.0;
		tGivenY.Which = 2 ;
		tGivenY.Coefficient = -0.5*Constant.AccelerationOfGravity;
		tGivenY.FindRoot();
		double t0 = tGivenY.Root[0].Real;
		double t1 = tGivenY.Root[1].Real;
		double temp = 0.0;
		// The roots are ±√(200/g), about ±4.52 s for g = 9.8, so the larger one is kept; R ≈ 40 ×
		// 4.52 ≈ 181 m.
		if (t1 >t0) temp = t1;
		else temp = t0;
		
		double R = v0x.X*temp;
		
		result = result + Convert.ToString(R);
	}
}
}
