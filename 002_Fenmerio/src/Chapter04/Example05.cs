/*
 * Finds when the height 45 + v0y·t − g·t²/2 reaches zero for a launch at 20 m/s and 30°, and
 * reports that time and the speed then.
 */
namespace Fenmerio.Chapter04 {
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

public class Example05 {
	string result;
	
	public string Result { get { return result; } }
	
	public void Compute () {
		//Solve the projectile problem: y=v0y*t - g*t^2/2=0
		Velocity v0 = new Velocity ();
		v0.X = 20.0*Math.Cos(30.0/180.0*Math.PI) ;
		v0.Y = 20.0*Math.Sin(30.0/180.0*Math.PI) ;
		
		PolynomialFunction heighty = new PolynomialFunction (); 

			// Each Which selects a power of t and the following Coefficient sets its factor, so
			// MaximumPower is set first. With v0y = 10 and g taken as 9.8, the roots are about
			// 4.22 and −2.18.
			heighty.MaximumPower = 2;
			heighty.Which = 0 ;
			heighty.Coefficient = 45.0 ;
			heighty.Which = 1 ;
			heighty.Coefficient = v0.Y;
			heighty.Which = 2 ;
			heighty.Coefficient = -0.5*Constant.AccelerationOfGravity;
		
		heighty.FindRoot();
		
		double t0 = heighty.Root[0].Real;
		double t1 = heighty.Root[1].Real;  //We need to find out which root is right
		
		// The larger root is the positive, physical time.
		if (t1 >t0) result += Convert.ToString(t1);
		else result += Convert.ToString(t0);
		
		Velocity vtset = new Velocity ();
		vtset.X = v0.X;
		// The vertical velocity drops by g·t while the horizontal part stays v0.X.
		vtset.Y = v0.Y - Constant.AccelerationOfGravity*t1;
		
		Speed Rspeed = new Speed (vtset);
		
		result = result + "   " + Convert.ToString(Rspeed.Magnitude);
		
	}
}
}
