/*
 * Combines velocities of 0.75c and −0.85c along X by a Lorentz velocity transformation and prints
 * the result as a fraction of c.
 */
using System;
using Science.Physics.GeneralPhysics;


namespace Fenmerio.Chapter39
{
	public class Example07
	{//Example 39.7 P.1283
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Velocity v1=new Velocity();
			v1.X=3.0/4*Constant.SpeedOfLightInVacuum;
			Velocity v2=new Velocity();
			v2.X=-17.0/20*Constant.SpeedOfLightInVacuum;
			
			Velocity u=new Velocity();
			
			// u is passed in empty and its X is read right after, so this call fills it.
			Relativity.LorentzTransformationForVelocity(v2,u,v1);
			result+=Convert.ToString(u.X/Constant.SpeedOfLightInVacuum)+"\r\n";
			
		}
	}
}
