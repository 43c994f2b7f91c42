/*
 * Turns a linear speed of 1.3 along Y into angular speeds for radii 0.023 and 0.058 and prints
 * each in rev/min. It then prints total revolutions, distance and average angular acceleration
 * over 4473 s.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	public class Example02 
	{//Example 10.2 P.298
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Velocity v1=new Velocity();
			v1.Y=1.3;
			
			Length d1=new Length();
			d1.m=0.023;
			Length d2=new Length();
			d2.m=0.058;
			
			AngularVelocity omega1=new AngularVelocity();
			// ω = v/r. For example, 1.3/0.023 ≈ 56.5 rad/s, and times 60/2π that is about 540
			// rev/min.
			omega1.Z=v1.Y/d1.m;
			AngularVelocity omega2=new AngularVelocity();
			omega2.Z=v1.Y/d2.m;
	
			result+=Convert.ToString(omega1.Z*60/2/Math.PI)+"\r\n";
			result+=Convert.ToString(omega2.Z*60/2/Math.PI)+"\r\n";
			// 74.55 is 4473 s in minutes, so average rev/min times it gives the total revolutions.
			result+=Convert.ToString((omega1.Z+omega2.Z)/2*60/2/Math.PI*74.55)+"\r\n";
			
			result+=Convert.ToString(v1.Y*4473)+"\r\n";
			Time t=new Time();
			t.s=4473;
			// The average acceleration divides by the interval, which is the whole playing time.
			t.Interval=4473;
		
			AngularAcceleration alpha = new AngularAcceleration(omega2,omega1,t);
			result+=Convert.ToString(alpha.Z);
		}
	}
}
