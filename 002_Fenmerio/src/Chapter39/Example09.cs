using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;
using System;
namespace Fenmerio.Chapter39
{
	// Example 39-9
	// 
	// Transformation of Velocities
	// 
	// Calcul ate the components of v' in S' , and determine the magnitude and 
	// direction of v'. Let event A represent the start and event B the finish of the 
	// trip as shown in Fig . The parameters are 
	// γ=1.50 v = 0.750c vx = 0 vy = -0.900c
	public class Example09
	{
		private string result;

		public Example09 ()
		{
		}

		public string Result {
			get { return result;}
		}

		public void Compute ()
		{
			// v = 0.750c, vx = 0, vy = -0.900c, 
			
			// S - S' vel
			Velocity SSvel = new Velocity ();
			// S' moves at 0.75c along x relative to S.
			SSvel.X = 0.750 * Constant.SpeedOfLightInVacuum;

			// s' vel
			Velocity sVel = new Velocity ();
			// The velocity in S' is purely along y, at −0.9c.
			sVel.Y = -0.900 * Constant.SpeedOfLightInVacuum;

			// S vel
			Velocity vel = new Velocity ();

			// S moves at -0.75c relative to S', so the transformation from S' into S takes the
			// opposite frame velocity.
			Velocity SPvel = new Velocity ();
			SPvel.X = -SSvel.X;

			// solve the velocity in S coordinate system
			Relativity.LorentzTransformationForVelocity (sVel, vel, SPvel);

			// result 
			result = result + Convert.ToString (vel.X / Constant.SpeedOfLightInVacuum) + "\r\n";
			// Outputs are in units of c; with γ = 1.5, y is −0.9c/1.5 = −0.6c and x is 0.75c.
			result = result + Convert.ToString (vel.Y / Constant.SpeedOfLightInVacuum) + "\r\n";
			// The magnitude is sqrt(0.75² + 0.6²), about 0.96c, which is still below c.
			result = result + Convert.ToString (vel.Norm / Constant.SpeedOfLightInVacuum) + "\r\n";
		}
	}
}
